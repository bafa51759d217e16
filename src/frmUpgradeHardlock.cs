using System;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Diagnostics;

namespace UpgradeHardlock
{
    public partial class frmUpgradeHardlock : Form
    {
        /// <summary>
        /// Both this field and uid are static, so their values carry over between upgrade attempts.
        /// </summary>
        private static Win32Window initToolMainForm;

        /// <summary>
        ///  密钥唯一标识
        /// </summary>
        private static string uid;

        const uint WM_COMMAND = 0x111;
        /// <summary>
        /// BM_CLICK is the Win32 button-click message, 0x00F5.
        /// </summary>
        const int BM_CLICK = 245;
        const int SW_HIDE = 0;
        const string NOT_FOUND_MESSAGE = "Can not find Secure DongleX";

        CaptchaImage.CaptchaImage CI;
        /// <summary>
        /// The string-returning exports hand back ANSI string pointers that are read with
        /// PtrToStringAnsi and not freed here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("RKUpgrade.dll", EntryPoint = "RockeyID")]
        public static extern int RockeyID();
        [System.Runtime.InteropServices.DllImport("RKUpgrade.dll", EntryPoint = "DongleXID")]
        public static extern IntPtr DongleXID();
        [System.Runtime.InteropServices.DllImport("RKUpgrade.dll", EntryPoint = "WriteKeywordToRocky")]
        public static extern int WriteKeywordToRocky(string HID, string NgayGhiKhoa, string Keyword);
        [System.Runtime.InteropServices.DllImport("RKUpgrade.dll", EntryPoint = "WriteKeywordToDongleX")]
        public static extern int WriteKeywordToDongleX(string HID, string NgayGhiKhoa, string Keyword);

        [System.Runtime.InteropServices.DllImport("RKUpgrade.dll", EntryPoint = "ReadDeltaDongleX")]
        public static extern IntPtr ReadDeltaDongleX();

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern Int64 WinExec(
        String IpCmdLine,       // 以null结尾的ASCII字符串
        Int32 nCmdShow  // 窗口的样式
        );

        public frmUpgradeHardlock()
        {
            InitializeComponent();
        }

        private void btnCheckHardlock_Click(object sender, EventArgs e)
        {
            // Ham kiem tra khoa da duoc nang cap hay chua
            // Neu da nang cap roi, thi thong bao ngay ben dai ID khoa, chi cho phep nang cap khi chua duoc nang cap
            txtTenNSD.Text = "";
            txtDiaChiNSD.Text = "";
            txtDienThoaiNSD.Text = "";
            txtDiDongNSD.Text = "";
            txtEmailNSD.Text = "";

            txtTenCongTy.Text = "";
            txtDienThoaiCTy.Text = "";
            txtFaxCTy.Text = "";
            txtMaSoThueCTy.Text = "";
            txtDaiDienCTy.Text = "";
            txtChucVuCTy.Text = "";

            // CI is created here before any return path. Because Load calls this handler, CI is
            // never null when btnSendRequest_Click compares the captcha.
            CI = new CaptchaImage.CaptchaImage(imgCaptcha.Width, imgCaptcha.Height);
            imgCaptcha.Image = CI.Image;

            IntPtr DXid;
            DXid = DongleXID();
            // The DLL strings carry "$" characters, which are stripped before any comparison.
            string sDXid = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DXid).Replace("$", "");

            Int32 id = RockeyID();
            string Id;

            // RockeyID returns 0 for no key and -1 for more than one key. DongleXID returns "0"
            // and "-1" for the same cases once "$" is stripped. Only when both find nothing is the
            // Delta reader tried.
            if (id == 0 && sDXid == "0")
            {
                // Không tìm thấy cả 2 khoóa
                // Check thử Dongle Delta để xem là nó bắt cắm bao nhiêu khóa
                IntPtr DeltaDXid;
                string deltaLimitatedID;
                DeltaDXid = ReadDeltaDongleX();
                deltaLimitatedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DeltaDXid).Replace("$", "");
                // The Delta reader uses the same "0" and "-1" codes. Any other value is
                // pipe-separated with the ID first and the write date last. With fewer than 4
                // fields, or an empty string, it falls through with sDXid still "0", and Id
                // becomes "0".
                if (deltaLimitatedID == "0")
                {
                    //Can not find Secure DongleX
                    MessageBox.Show("Hãy cắm khoá cứng vào máy để thực hiện nâng cấp!");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID == "-1")
                {
                    MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID != "")
                {
                    string[] tt = deltaLimitatedID.Split('|');
                    if (tt.GetUpperBound(0) > 2)
                    {
                        sDXid = tt[0];

                        lblIDKhoa.Text = tt[0];
                        lblNgayGhiKhoa.Text = tt[tt.GetUpperBound(0)];
                        // For example, "ABC|x|y|d" gives "Delta (x,y,d)". The "Delta (" prefix is
                        // what btnSendRequest_Click looks for to append this label to the user
                        // name.
                        lblTenKhachHang.Text = "Delta (" + deltaLimitatedID.Replace(sDXid + "|", "").Replace("|", ",") + ")";

                        grNangCap.Enabled = true;
                        return;
                    }
                }
            }
            else if (id == -1 || sDXid == "-1")
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                grNangCap.Enabled = false;
                return;
            }
            else if ((id > 0 || id < -1000) && sDXid.Length > 2)
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                grNangCap.Enabled = false;
                return;
            }

            // The hex form is used as the HID. For example, 255 becomes "FF", and a negative id
            // such as -2000 becomes its two's complement "FFFFF830". It is replaced by the DongleX
            // or Delta ID when id is 0 or -1.
            Id = Convert.ToString(id, 16).ToUpper();
            if (id == 0 || id == -1) Id = sDXid;

            lblIDKhoa.Text = Id.ToUpper();
            string response = "";

            string sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=CheckInfo&HID=" + Id;
            WebClient myClient = new WebClient();
            StreamReader reader;
            try
            {
                reader = new StreamReader(myClient.OpenRead(sUriQuery));
            }
            catch
            {
                lblNgayGhiKhoa.Text = "Không kết nối được máy chủ";
                lblTenKhachHang.Text = "Không kết nối được máy chủ";
                return;
            }
            try
            {
                response = reader.ReadToEnd();
                reader.Close();
            }
            catch
            {
                lblNgayGhiKhoa.Text = "Không kết nối được máy chủ";
                lblTenKhachHang.Text = "Không kết nối được máy chủ";

                return;
            }

            btnUpgrade.Text = "Nâng cấp khoá cứng";

            if (response.Contains("|"))
            {
                string[] tmpagr;

                tmpagr = response.Split('|');
                // Indexes 0 to 12 are read, so a CheckInfo reply containing "|" must hold at least
                // 13 fields.
                lblNgayGhiKhoa.Text = tmpagr[0];
                lblTenKhachHang.Text = tmpagr[1];

                txtTenNSD.Text = tmpagr[2];
                txtDiaChiNSD.Text = tmpagr[3];
                txtDienThoaiNSD.Text = tmpagr[4];
                txtDiDongNSD.Text = tmpagr[5];
                txtEmailNSD.Text = tmpagr[6];

                txtTenCongTy.Text = tmpagr[7];
                txtDienThoaiCTy.Text = tmpagr[8];
                txtFaxCTy.Text = tmpagr[9];
                txtMaSoThueCTy.Text = tmpagr[10];
                txtDaiDienCTy.Text = tmpagr[11];
                txtChucVuCTy.Text = tmpagr[12];

                grNangCap.Enabled = true;
            }
            else
            {
                lblNgayGhiKhoa.Text = "Không có thông tin";
                lblTenKhachHang.Text = "Không có thông tin";
                // With no server record, the request form is enabled only when a real Rockey or
                // DongleX ID was detected.
                if (id > 0 || id < -1000 || sDXid.Length > 2) grNangCap.Enabled = true;
                else grNangCap.Enabled = false;
            }

            sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=CheckEsconUpgradeRequest&HID=" + Id;
            response = HTTPRequest(sUriQuery);
            string[] request = response.Split('|');
            // A stored request has exactly 14 fields. Field 0 is its date, fields 1 to 11 are the
            // form fields, field 12 is "Y" when approved, and field 13 is the keyword. Upgrade is
            // enabled only when it is approved and the keyword is non-empty. Approved with an
            // empty keyword means the key was already upgraded.
            if (request.GetUpperBound(0) == 13)
            {
                // Ton tai yeu cau
                txtTenNSD.Text = request[1];
                txtDiaChiNSD.Text = request[2];
                txtDienThoaiNSD.Text = request[3];
                txtDiDongNSD.Text = request[4];
                txtEmailNSD.Text = request[5];

                txtTenCongTy.Text = request[6];
                txtDienThoaiCTy.Text = request[7];
                txtFaxCTy.Text = request[8];
                txtMaSoThueCTy.Text = request[9];
                txtDaiDienCTy.Text = request[10];
                txtChucVuCTy.Text = request[11];

                if (request[12] == "Y")
                    if (request[13] != "") // Ket qua cua yeu cau
                    {
                        btnUpgrade.Text = "Nâng cấp khoá cứng";
                        btnUpgrade.Enabled = true;
                    }
                    else
                    {
                        btnUpgrade.Text = "Khoá này đã nâng cấp rồi";
                        btnUpgrade.Enabled = false;
                    }
                else
                {
                    btnUpgrade.Text = "Nâng cấp khoá cứng";
                    btnUpgrade.Enabled = false;
                }
            }
        }
        private bool isInternetConnectionAvailable()
        {
            bool isInternetConnectionAvailable = false;
            // Thu noi toi cong HTTP cua may chu; ping co the bi chan hoac tre hon 10 ms
            System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient();
            try
            {
                // Wait returns false on timeout. A connect failure surfaces as an exception that
                // the empty catch turns into false.
                isInternetConnectionAvailable = client.ConnectAsync("www.dongle-vendor.example", 80).Wait(5000);
            }
            catch
            { }
            client.Close();
            return isInternetConnectionAvailable;
        }
        private string HTTPRequest(string Request)
        {
            // This returns "" when the port check fails, and the fixed error text on request
            // failure. Callers compare that text literally. An empty reply splits into one field,
            // so it never passes the 14-field check.
            if (!isInternetConnectionAvailable()) return "";
            WebClient myClient = new WebClient();
            StreamReader reader;
            try
            {
                reader = new StreamReader(myClient.OpenRead(Request));
            }
            catch
            {
                return "Lỗi kết nối máy chủ!";
            }
            try
            {
                string response = reader.ReadToEnd();
                reader.Close();
                return response;
            }
            catch
            {
                return "Lỗi kết nối máy chủ!";
            }
        }
        private void sendmail(string Subject, string Body)
        {
            // Che gui mail cau hinh cu, dung mail moi tren server
        }

        private void btnSendRequest_Click(object sender, EventArgs e)
        {
            // Ham gui yeu cau nang cap
            // Kiem tra xem maxacnhan da dung chua
            // Kiem tra xem yeu cau nang cap da ton tai chua
            // Thong bao ket qua ngay ben duoi dong yac thong bao ketqua
            if (CI.Text != txtMaXacNhan.Text)
            {
                MessageBox.Show("Mã xác nhận không đúng, hãy kiểm tra lại mã xác nhận.", "Lỗi mã xác nhận", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only the user fields are required. The company fields may be left empty.
            if (txtTenNSD.Text == "" || txtDiaChiNSD.Text == "" || txtDienThoaiNSD.Text == "" || txtDiDongNSD.Text == "" || txtEmailNSD.Text == "")
            {
                MessageBox.Show("Bạn phải điền đầy đủ các thông tin bắt buộc!");
                return;
            }

            IntPtr DXid;
            DXid = DongleXID();
            string sDXid = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DXid).Replace("$", "");

            Int32 id = RockeyID();
            string Id;

            if (id == 0 && sDXid == "0")
            {
                // Không tìm thấy cả 2 khoóa
                // Check thử Dongle Delta để xem là nó bắt cắm bao nhiêu khóa
                IntPtr DeltaDXid;
                string deltaLimitatedID;
                DeltaDXid = ReadDeltaDongleX();
                deltaLimitatedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DeltaDXid).Replace("$", "");
                if (deltaLimitatedID == "0")
                {
                    //Can not find Secure DongleX
                    MessageBox.Show("Hãy cắm khoá cứng vào máy để thực hiện nâng cấp!");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID == "-1")
                {
                    MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID != "")
                {
                    string[] tt = deltaLimitatedID.Split('|');
                    if (tt.GetUpperBound(0) > 2)
                    {
                        sDXid = tt[0];
                        grNangCap.Enabled = true;
                    }
                }
            }
            else if (id == -1 || sDXid == "-1")
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                return;
            }
            else if ((id > 0 || id < -1000) && sDXid.Length > 2)
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                return;
            }

            Id = Convert.ToString(id, 16).ToUpper();
            if (id == 0 || id == -1) Id = sDXid;

            string sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=CheckEsconUpgradeRequest&HID=" + Id;
            string response = HTTPRequest(sUriQuery);
            if (response == "Lỗi kết nối máy chủ!")
            {
                MessageBox.Show(response);
            }
            else
            {
                // Any reply containing "|" means a request already exists, and field 0 is shown as
                // its date. An empty reply from a failed connection falls to the new-request
                // branch, and the send then reports failure.
                if (response.Contains("|"))
                {
                    string[] tmpagr;
                    tmpagr = response.Split('|');
                    if (MessageBox.Show("Yêu cầu nâng cấp cho khoá cứng này đã được gửi vào ngày " + tmpagr[0] + ". Bạn có muốn gửi lại yêu cầu không?", "Phiếu yêu cầu đã tồn tại", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string hoten = txtTenNSD.Text;
                        if (lblTenKhachHang.Text.Contains("Delta ("))
                            hoten = txtTenNSD.Text + " <br/> " + lblTenKhachHang.Text;
                        sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=EsconUpgradeRequest&";
                        // Form values are escaped. Id and the timestamp go in as they are, and the
                        // timestamp uses the current culture's default format.
                        sUriQuery += string.Format("HID={0}&TenNSD={1}&DiaChiNSD={2}&SoDienThoaiNSD={3}&SoDiDongNSD={4}&EmailNSD={5}&TenCTY={6}&SoDienThoaiCTY={7}&FaxCTY={8}&MaSoThueCTY={9}&DaiDienCTY={10}&ChucVuCTY={11}&NgayYeuCau={12}", Id, Uri.EscapeDataString(hoten), Uri.EscapeDataString(txtDiaChiNSD.Text), Uri.EscapeDataString(txtDienThoaiNSD.Text), Uri.EscapeDataString(txtDiDongNSD.Text), Uri.EscapeDataString(txtEmailNSD.Text), Uri.EscapeDataString(txtTenCongTy.Text), Uri.EscapeDataString(txtDienThoaiCTy.Text), Uri.EscapeDataString(txtFaxCTy.Text), Uri.EscapeDataString(txtMaSoThueCTy.Text), Uri.EscapeDataString(txtDaiDienCTy.Text), Uri.EscapeDataString(txtChucVuCTy.Text), DateTime.Now);
                        response = HTTPRequest(sUriQuery);
                        if (response == "EsconUpgradeRequest Success")
                        {
                            string subject = "Yeu cau nang cap Escon2012";
                            string body = "Yêu cầu nâng cấp Escon2012\nID Khoá cứng: " + Id + "\nTên người sử dụng: " + hoten + "\nĐịa chỉ người sử dụng: " + txtDiaChiNSD.Text + "\nSố điện thoại người sử dụng: " + txtDienThoaiNSD.Text + "\nSố di động người sử dụng: " + txtDiDongNSD.Text + "\nEmail người sử dụng: " + txtEmailNSD.Text;
                            body += "\n\nTên công ty: " + txtTenCongTy.Text + "\nĐiện thoại: " + txtDienThoaiCTy.Text + "\nFax: " + txtFaxCTy.Text + "\nMã số thuế: " + txtMaSoThueCTy.Text + "\nĐại diện: " + txtDaiDienCTy.Text + "\nChức vụ: " + txtChucVuCTy.Text;
                            sendmail(subject, body);

                            // A new captcha after a successful send keeps the same code from being
                            // reused for another request.
                            CI = new CaptchaImage.CaptchaImage(imgCaptcha.Width, imgCaptcha.Height);
                            imgCaptcha.Image = CI.Image;
                            MessageBox.Show("Gửi yêu cầu thành công!");
                        }
                        else MessageBox.Show("Gửi yêu cầu thất bại!");
                    }
                }
                else
                {
                    string hoten = txtTenNSD.Text;
                    if (lblTenKhachHang.Text.Contains("Delta ("))
                        hoten = txtTenNSD.Text + " <br/> " + lblTenKhachHang.Text;
                    sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=EsconUpgradeRequest&";
                    sUriQuery += string.Format("HID={0}&TenNSD={1}&DiaChiNSD={2}&SoDienThoaiNSD={3}&SoDiDongNSD={4}&EmailNSD={5}&TenCTY={6}&SoDienThoaiCTY={7}&FaxCTY={8}&MaSoThueCTY={9}&DaiDienCTY={10}&ChucVuCTY={11}&NgayYeuCau={12}", Id, Uri.EscapeDataString(hoten), Uri.EscapeDataString(txtDiaChiNSD.Text), Uri.EscapeDataString(txtDienThoaiNSD.Text), Uri.EscapeDataString(txtDiDongNSD.Text), Uri.EscapeDataString(txtEmailNSD.Text), Uri.EscapeDataString(txtTenCongTy.Text), Uri.EscapeDataString(txtDienThoaiCTy.Text), Uri.EscapeDataString(txtFaxCTy.Text), Uri.EscapeDataString(txtMaSoThueCTy.Text), Uri.EscapeDataString(txtDaiDienCTy.Text), Uri.EscapeDataString(txtChucVuCTy.Text), DateTime.Now);
                    response = HTTPRequest(sUriQuery);
                    if (response == "EsconUpgradeRequest Success")
                    {
                        string subject = "Yeu cau nang cap Escon2012";
                        string body = "Yêu cầu nâng cấp Escon2012\nID Khoá cứng: " + Id + "\nTên người sử dụng: " + hoten + "\nĐịa chỉ người sử dụng: " + txtDiaChiNSD.Text + "\nSố điện thoại người sử dụng: " + txtDienThoaiNSD.Text + "\nSố di động người sử dụng: " + txtDiDongNSD.Text + "\nEmail người sử dụng: " + txtEmailNSD.Text;
                        body += "\n\nTên công ty: " + txtTenCongTy.Text + "\nĐiện thoại: " + txtDienThoaiCTy.Text + "\nFax: " + txtFaxCTy.Text + "\nMã số thuế: " + txtMaSoThueCTy.Text + "\nĐại diện: " + txtDaiDienCTy.Text + "\nChức vụ: " + txtChucVuCTy.Text;
                        sendmail(subject, body);

                        CI = new CaptchaImage.CaptchaImage(imgCaptcha.Width, imgCaptcha.Height);
                        imgCaptcha.Image = CI.Image;
                        MessageBox.Show("Gửi yêu cầu thành công!");
                    }
                    else MessageBox.Show("Gửi yêu cầu thất bại!");
                }
            }
        }

        private void btnCheckStatus_Click(object sender, EventArgs e)
        {
            // Kiem tra xem yeu cau duoc duyet chua
            IntPtr DXid;
            DXid = DongleXID();
            string sDXid = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DXid).Replace("$", "");

            Int32 id = RockeyID();
            string Id;

            if (id == 0 && sDXid == "0")
            {
                // Không tìm thấy cả 2 khoóa
                // Check thử Dongle Delta
                IntPtr DeltaDXid;
                string deltaLimitatedID;
                DeltaDXid = ReadDeltaDongleX();
                deltaLimitatedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DeltaDXid).Replace("$", "");
                if (deltaLimitatedID == "0")
                {
                    //Can not find Secure DongleX
                    MessageBox.Show("Hãy cắm khoá cứng vào máy để thực hiện nâng cấp!");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID == "-1")
                {
                    MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID != "")
                {
                    string[] tt = deltaLimitatedID.Split('|');
                    if (tt.GetUpperBound(0) > 2)
                    {
                        sDXid = tt[0];
                        grNangCap.Enabled = true;
                    }
                }

            }
            else if (id == -1 || sDXid == "-1")
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                return;
            }
            else if ((id > 0 || id < -1000) && sDXid.Length > 2)
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                return;
            }
            Id = Convert.ToString(id, 16).ToUpper();
            if (id == 0 || id == -1) Id = sDXid;

            string sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=CheckEsconUpgradeRequest&HID=" + Id;
            string response = HTTPRequest(sUriQuery);
            // An empty or error reply never has 14 fields, so the else branch below disables
            // upgrade.
            string[] request = response.Split('|');
            if (request.GetUpperBound(0) == 13)
            {
                // Ton tai yeu cau
                txtTenNSD.Text = request[1];
                txtDiaChiNSD.Text = request[2];
                txtDienThoaiNSD.Text = request[3];
                txtDiDongNSD.Text = request[4];
                txtEmailNSD.Text = request[5];

                txtTenCongTy.Text = request[6];
                txtDienThoaiCTy.Text = request[7];
                txtFaxCTy.Text = request[8];
                txtMaSoThueCTy.Text = request[9];
                txtDaiDienCTy.Text = request[10];
                txtChucVuCTy.Text = request[11];

                if (request[12] == "Y")
                    if (request[13] != "") // Ket qua cua yeu cau
                    {
                        btnUpgrade.Text = "Nâng cấp khoá cứng";
                        btnUpgrade.Enabled = true;
                    }
                    else
                    {
                        btnUpgrade.Text = "Khoá này đã nâng cấp rồi";
                        btnUpgrade.Enabled = false;
                    }
                else
                {
                    btnUpgrade.Text = "Nâng cấp khoá cứng";
                    btnUpgrade.Enabled = false;
                }
            }
            else
            {
                btnUpgrade.Text = "Nâng cấp khoá cứng";
                btnUpgrade.Enabled = false;
            }

        }
        private static DateTime GetNistTime()
        {
            // The time comes from a web server's Date header rather than the local clock. The
            // caller falls back to DateTime.Now when this throws, on network failure or an
            // unexpected header format.
            HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create("http://www.microsoft.com");
            WebResponse wrsp = webReq.GetResponse();
            String tmpDateTime = wrsp.Headers["date"];
            // The header looks like "Tue, 03 Jan 2017 08:00:00 GMT". AssumeUniversal treats it as
            // UTC and returns it converted to local time, so it compares on the same footing as
            // the DateTime.Now fallback.
            DateTime serverDateTime = DateTime.ParseExact(tmpDateTime, "ddd, dd MMM yyyy HH:mm:ss 'GMT'", System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeUniversal);
            return serverDateTime;
        }
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // This re-runs the status check, and the Enabled flag it leaves becomes the gate. On a
            // dongle-detection message it returns without changing the flag, so the previous state
            // stands.
            btnCheckStatus_Click(sender, e);
            if (!btnUpgrade.Enabled)
            {
                MessageBox.Show("Hãy cắm đúng khoá cứng cần nâng cấp!");
                return;
            }

            IntPtr DXid;
            DXid = DongleXID();
            string sDXid = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DXid).Replace("$", "");
            bool NangCapChoDelta = false;

            Int32 id = RockeyID();
            string Id;

            if (id == 0 && sDXid == "0")
            {
                // Không tìm thấy cả 2 khoóa
                // Check thử Dongle Delta để xem là nó bắt cắm bao nhiêu khóa
                IntPtr DeltaDXid;
                string deltaLimitatedID;
                DeltaDXid = ReadDeltaDongleX();
                deltaLimitatedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DeltaDXid).Replace("$", "");
                if (deltaLimitatedID == "0")
                {
                    //Can not find Secure DongleX
                    MessageBox.Show("Hãy cắm khoá cứng vào máy để thực hiện nâng cấp!");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID == "-1")
                {
                    MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                    grNangCap.Enabled = false;
                    return;
                }
                else if (deltaLimitatedID != "")
                {
                    string[] tt = deltaLimitatedID.Split('|');
                    if (tt.GetUpperBound(0) > 2)
                    {
                        sDXid = tt[0];
                        NangCapChoDelta = true;
                        grNangCap.Enabled = true;
                    }
                }
            }
            else if (id == -1 || sDXid == "-1")
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                return;
            }
            else if ((id > 0 || id < -1000) && sDXid.Length > 2)
            {
                MessageBox.Show("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp");
                return;
            }

            DateTime tmp = DateTime.Now;
            try
            {
                tmp = GetNistTime();
            }
            catch { tmp = DateTime.Now; }
            DateTime tmp2 = new DateTime(2017, 1, 1);
            // This extra step runs only for a Delta dongle whose ID is longer than 2 characters,
            // and only when the fetched time is on or before the cutoff date above.
            if (sDXid.Length > 2 && tmp <= tmp2 && NangCapChoDelta)
            {
                // Doi voi cac khoa Delta cu thi thuc hien them buoc nay
                ProcessStartInfo si = new ProcessStartInfo();
                si.RedirectStandardOutput = true;
                si.RedirectStandardError = true;
                si.UseShellExecute = false;
                si.CreateNoWindow = true;
                si.WindowStyle = ProcessWindowStyle.Hidden;
                // traHS extracts this file next to the executable. With UseShellExecute false it
                // is started directly as a program, whatever its extension.
                si.FileName = "iSDX.tmp";
                Process proc = new Process();
                proc.StartInfo = si;
                proc.EnableRaisingEvents = true;
                proc.Start();
                // This gives the external tool time to create its window before FindWindow runs.
                // If the window does not exist yet, the handle is zero and the automation below
                // fails.
                Thread.Sleep(500);

                IntPtr hWndSdxInit = FindWindow("TfrmInit", "SecureDongle X Init Tool");
                try
                {
                    initToolMainForm = new Win32Window(hWndSdxInit);
                    ShowWindow(initToolMainForm.hWnd, SW_HIDE);

                    // The process's own main window is hidden as well, in case it differs from the
                    // one FindWindow returned.
                    IntPtr processMainWindowHandle = proc.MainWindowHandle;
                    ShowWindow(processMainWindowHandle, SW_HIDE);
                }
                catch { initToolMainForm = null; }
                
                try
                {
                    // The child index paths follow the fixed control layout of the init tool's
                    // window. If the window was not found, initToolMainForm is null, the exception
                    // is swallowed, and uid keeps whatever value it last had, since it is static.
                    Win32Window txtFocus = initToolMainForm.Children[2].Children[0].Children[2];
                    txtFocus.Text = "<init-tool-password>";
                    Win32Window btn = initToolMainForm.Children[1];
                    SendMessage((int)btn.hWnd, BM_CLICK, 0, IntPtr.Zero);

                    // Doi mot chut de write toan bo du lieu vao khoa
                    Thread.Sleep(100);
                    txtFocus = initToolMainForm.Children[2].Children[0].Children[0];
                    uid = string.IsNullOrWhiteSpace(txtFocus.Text) ? NOT_FOUND_MESSAGE : txtFocus.Text;
                }
                catch { }
                
                // The init tool window is destroyed once the uid has been read, whether or not
                // reading succeeded.
                if (initToolMainForm != null) initToolMainForm.Destroy();


                // The Delta upgrade goes on only when the ID read earlier equals "SDX_" plus the
                // uid read back from the init tool. For example, sDXid "SDX_1234" needs uid
                // "1234".
                if (sDXid != "SDX_" + uid)
                {
                    MessageBox.Show("Nâng cấp khoá thất bại!");
                    return;
                }
            }

            Id = Convert.ToString(id, 16).ToUpper();
            if (id == 0 || id == -1) Id = sDXid;

            string sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=CheckEsconUpgradeRequest&HID=" + Id;
            string response = HTTPRequest(sUriQuery);
            string[] request = response.Split('|');
            if (request.GetUpperBound(0) == 13)
            {
                // Ton tai yeu cau
                if (request[12] == "Y" && request[13] != "") // Ket qua cua yeu cau
                {
                    string ngaygioghikhoa = DateTime.Now.ToString("dd");
                    string thanggioghikhoa = DateTime.Now.ToString("MM");
                    string namgioghikhoa = DateTime.Now.ToString("yy");
                    try
                    {
                        // The Rockey write is tried first. The DongleX write is tried only when
                        // the Rockey write returns anything but 1. Both get the same Id, an empty
                        // write date, and the keyword from field 13.
                        if (WriteKeywordToRocky(Id, "",request[13]) == 1)
                        {
                            // The server is told of the upgrade only after the keyword is written.
                            // A reply other than the success string shows failure even though the
                            // dongle was already written.
                            sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=UpgradeSuccess&HID=" + Id;
                            response = HTTPRequest(sUriQuery);

                            if (response == "EsconUpgradeRequest Success")
                            {
                                string subject = "Nang cap thanh cong";
                                string body = "Yêu cầu nâng cấp \nID Khoá cứng: " + Id + "\nTên người sử dụng: " + txtTenNSD.Text + "\nĐịa chỉ người sử dụng: " + txtDiaChiNSD.Text + "\nSố điện thoại người sử dụng: " + txtDienThoaiNSD.Text + "\nSố di động người sử dụng: " + txtDiDongNSD.Text + "\nEmail người sử dụng: " + txtEmailNSD.Text;
                                body += "\n\nTên công ty: " + txtTenCongTy.Text + "\nĐiện thoại: " + txtDienThoaiCTy.Text + "\nFax: " + txtFaxCTy.Text + "\nMã số thuế: " + txtMaSoThueCTy.Text + "\nĐại diện: " + txtDaiDienCTy.Text + "\nChức vụ: " + txtChucVuCTy.Text;
                                sendmail(subject, body);
                                btnUpgrade.Enabled = false;
                                MessageBox.Show("Nâng cấp khoá thành công!");
                            }
                            else MessageBox.Show("Nâng cấp khoá thất bại!");
                        }
                        else if (WriteKeywordToDongleX(Id, "", request[13]) == 1)
                        {
                            sUriQuery = "http://r4.dongle-vendor.example/rockey4.php?Command=UpgradeSuccess&HID=" + Id;
                            response = HTTPRequest(sUriQuery);

                            if (response == "EsconUpgradeRequest Success")
                            {
                                string subject = "Nang cap thanh cong";
                                string body = "Yêu cầu nâng cấp \nID Khoá cứng: " + Id + "\nTên người sử dụng: " + txtTenNSD.Text + "\nĐịa chỉ người sử dụng: " + txtDiaChiNSD.Text + "\nSố điện thoại người sử dụng: " + txtDienThoaiNSD.Text + "\nSố di động người sử dụng: " + txtDiDongNSD.Text + "\nEmail người sử dụng: " + txtEmailNSD.Text;
                                body += "\n\nTên công ty: " + txtTenCongTy.Text + "\nĐiện thoại: " + txtDienThoaiCTy.Text + "\nFax: " + txtFaxCTy.Text + "\nMã số thuế: " + txtMaSoThueCTy.Text + "\nĐại diện: " + txtDaiDienCTy.Text + "\nChức vụ: " + txtChucVuCTy.Text;
                                sendmail(subject, body);
                                btnUpgrade.Enabled = false;
                                MessageBox.Show("Nâng cấp khoá thành công!");
                            }
                            else MessageBox.Show("Nâng cấp khoá thất bại!");
                        }
                        else
                        {
                            MessageBox.Show("Nâng cấp khoá thất bại!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the native calls, such as a missing RKUpgrade.dll, are
                        // shown in full here instead of crashing the form.
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    btnUpgrade.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 解压缩升级步骤，需要的DLL
        /// </summary>
        private void traHS()
        {
            // The embedded files must be on disk before the first call into RKUpgrade.dll, because
            // DllImport loads it by name from the application folder. Any failure here, such as a
            // locked file or a missing resource, is ignored.
            try
            {
                //将资源导出的DLL
                string resource = "UpgradeHardlock.Resources.RKUpgrade.dll";
                string fileName = Application.StartupPath + "\\RKUpgrade.dll";
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

                //写入DLL库的字节流
                using (Stream stream = asm.GetManifestResourceStream(resource), fs = File.Create(fileName, (int)stream.Length))
                {
                    // This relies on a single Read returning the whole resource stream.
                    byte[] ba = new byte[stream.Length];
                    stream.Read(ba, 0, ba.Length);
                    fs.Write(ba, 0, ba.Length);
                }
            }
            catch { }
            try
            {
                //将资源导出的DLL
                string resource = "UpgradeHardlock.Resources.iSDX.tmp";
                string fileName = Application.StartupPath + "\\iSDX.tmp";
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

                //写入DLL库的字节流
                using (Stream stream = asm.GetManifestResourceStream(resource), fs = File.Create(fileName, (int)stream.Length))
                {
                    byte[] ba = new byte[stream.Length];
                    stream.Read(ba, 0, ba.Length);
                    fs.Write(ba, 0, ba.Length);
                }
            }
            catch { }
        }

        private void frmUpgradeHardlock_Load(object sender, EventArgs e)
        {
            // Extraction must come before the hardware check, which calls into RKUpgrade.dll.
            traHS();

            btnCheckHardlock_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRefreshCaptcha_Click(object sender, EventArgs e)
        {
            // A new captcha replaces the old one, so only the code shown now is accepted.
            CI = new CaptchaImage.CaptchaImage(imgCaptcha.Width, imgCaptcha.Height);
            imgCaptcha.Image = CI.Image;
        }
    }
}
