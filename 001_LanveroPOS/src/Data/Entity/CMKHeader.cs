/*
 * Base with resultCode and resultMsg as strings, inherited by each CMK response class.
 */
namespace Lanvero.POS.Data.Entity
{
    public class CMKHeader
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }

    }

   
}
