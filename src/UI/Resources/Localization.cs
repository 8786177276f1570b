namespace VALRIVIA.UI.Resources
{
    /// <summary>
    /// Texts of the reader's sign-in screens.
    /// </summary>
    public class Localization
    {
        public static string NotEnoughData => "Vui lòng nhập đầy đủ thông tin";
        public static string Yêu_Cầu_Cấp_Lại_Mật_Khẩu => "Yêu Cầu Cấp Lại Mật Khẩu";
        public static string Yêu_Cầu_Gia_Hạn_Thẻ_Bạn_Đọc => "Yêu Cầu Gia Hạn Thẻ Bạn Đọc";
    }
}
