/*
 * Plain holder for one Gy_OpenTmp row's ID, number, name, model.
 */
namespace BLL
{
    public class ClsGy_OpenTmp_Model
    {
        public long HItemID;
        public string HNumber;
        public string HName;
        public string HModel;
    }
}
