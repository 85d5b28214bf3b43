/*
 * Holds a request id for an error view; ShowRequestId is false when it is null or empty.
 */
namespace Norvivia.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }

        public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
    }
}
