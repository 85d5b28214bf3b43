namespace Galletix.Entities.Request
{
    /// <summary>
    /// Provinces are chosen by DepartmentId and districts by ProvinceId; departments take neither.
    /// </summary>
    public class RequestLocation
    {
        public int? DepartmentId { get; set; }
        public int? ProvinceId { get; set; }
    }
}
