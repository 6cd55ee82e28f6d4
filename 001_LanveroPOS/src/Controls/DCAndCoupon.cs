using System.Windows.Forms;

namespace Lanvero.POS.Controls
{
    /// <summary>
    /// 할인 / 쿠폰 / 스탬프 관리 화면
    /// </summary>
    public partial class DCAndCoupon : UserControl
    {
        // TODO: fill
        public bool IsCoupon { get; set; }
        public bool IsStemp { get; set; }
        public string SelectTimeDC { get; set; }

        public Label time_Label;
        public Label discountPercent_Label;
        public Label discountAmount_Label;
        public Label availabilityPeriod_Label;
        public Label itemList_Label;
        public Label achiveTheQuantity_Label;
        public Button button12;
        public Button button13;
    }
}
