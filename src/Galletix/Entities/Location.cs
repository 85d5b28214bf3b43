/*
 * The three levels of place, each carrying its parent's id: a province points at its department
 * and a district at its province, so each list can be narrowed by the choice above it.
 */
namespace Galletix.Entities
{
    public class Department
    {
        public int DepartmentId { get; set; }
        public string Name { get; set; }
    }

    public class Province
    {
        public int ProvinceId { get; set; }
        public int DepartmentId { get; set; }
        public string Name { get; set; }
    }

    public class District
    {
        public int DistrictId { get; set; }
        public int ProvinceId { get; set; }
        public string Name { get; set; }
    }
}
