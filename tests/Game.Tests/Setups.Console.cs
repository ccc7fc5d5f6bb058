using main;

namespace Game.Tests
{
    public static partial class Setups
    {
        // 設置リストの値段: どのゲーム機も 12,345
        public static void BuildCost12345()
        {
            foreach (object o in AppData.GetInstance().udat_.gameDataList_) ((data.GameData)o).buildCost_ = 12345;
        }
    }
}
