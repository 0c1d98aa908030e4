
/*
 * Pairs an InsTrnList with an InsTrnDtlList, both created in the constructor so neither field
 * starts null.
 */
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsTrnDetail
    {
        public InsTrnList objInsTrnList;
        public InsTrnDtlList objInsTrnDtlList;
        public InsTrnDetail()
        {
            objInsTrnList = new InsTrnList();
            objInsTrnDtlList = new InsTrnDtlList();
        }
    }
}
