namespace UpgradeHardlock
{
    partial class frmUpgradeHardlock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpgradeHardlock));
            this.groupPanel2 = new System.Windows.Forms.Panel();
            this.labelX14 = new System.Windows.Forms.Label();
            this.labelX15 = new System.Windows.Forms.Label();
            this.labelX16 = new System.Windows.Forms.Label();
            this.btnCheckHardlock = new System.Windows.Forms.Button();
            this.lblIDKhoa = new System.Windows.Forms.Label();
            this.lblTenKhachHang = new System.Windows.Forms.Label();
            this.lblNgayGhiKhoa = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtMaXacNhan = new System.Windows.Forms.TextBox();
            this.labelX13 = new System.Windows.Forms.Label();
            this.btnRefreshCaptcha = new System.Windows.Forms.Button();
            this.imgCaptcha = new System.Windows.Forms.PictureBox();
            this.txtMaSoThueCTy = new System.Windows.Forms.TextBox();
            this.txtTenCongTy = new System.Windows.Forms.TextBox();
            this.txtTenNSD = new System.Windows.Forms.TextBox();
            this.btnCheckStatus = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnSendRequest = new System.Windows.Forms.Button();
            this.txtChucVuCTy = new System.Windows.Forms.TextBox();
            this.txtDaiDienCTy = new System.Windows.Forms.TextBox();
            this.labelX12 = new System.Windows.Forms.Label();
            this.labelX10 = new System.Windows.Forms.Label();
            this.txtFaxCTy = new System.Windows.Forms.TextBox();
            this.labelX9 = new System.Windows.Forms.Label();
            this.labelX11 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtDienThoaiCTy = new System.Windows.Forms.TextBox();
            this.labelX8 = new System.Windows.Forms.Label();
            this.labelX7 = new System.Windows.Forms.Label();
            this.txtEmailNSD = new System.Windows.Forms.TextBox();
            this.labelX6 = new System.Windows.Forms.Label();
            this.txtDiDongNSD = new System.Windows.Forms.TextBox();
            this.txtDienThoaiNSD = new System.Windows.Forms.TextBox();
            this.labelX3 = new System.Windows.Forms.Label();
            this.txtDiaChiNSD = new System.Windows.Forms.TextBox();
            this.labelX2 = new System.Windows.Forms.Label();
            this.labelX4 = new System.Windows.Forms.Label();
            this.grNangCap = new System.Windows.Forms.Panel();
            this.labelX5 = new System.Windows.Forms.Label();
            this.labDTo = new System.Windows.Forms.Label();
            this.groupPanel3 = new System.Windows.Forms.Panel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCaptcha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grNangCap.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.Controls.Add(this.labelX15);
            this.groupPanel2.Controls.Add(this.labelX16);
            this.groupPanel2.Controls.Add(this.btnCheckHardlock);
            this.groupPanel2.Controls.Add(this.lblIDKhoa);
            this.groupPanel2.Controls.Add(this.lblTenKhachHang);
            this.groupPanel2.Controls.Add(this.lblNgayGhiKhoa);
            this.groupPanel2.Location = new System.Drawing.Point(6, 39);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(655, 69);
            this.groupPanel2.TabIndex = 36;
            this.groupPanel2.Text = "Thông tin khoá cứng";
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX14.Location = new System.Drawing.Point(3, 47);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(75, 13);
            this.labelX14.TabIndex = 24;
            this.labelX14.Text = "ID khoá cứng:";
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX15.Location = new System.Drawing.Point(3, 26);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(89, 13);
            this.labelX15.TabIndex = 23;
            this.labelX15.Text = "Tên khách hàng:";
            // 
            // labelX16
            // 
            this.labelX16.AutoSize = true;
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX16.Location = new System.Drawing.Point(3, 3);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(79, 13);
            this.labelX16.TabIndex = 22;
            this.labelX16.Text = "Ngày ghi khoá:";
            // 
            // btnCheckHardlock
            // 
            this.btnCheckHardlock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckHardlock.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckHardlock.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckHardlock.Image")));
            this.btnCheckHardlock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckHardlock.Location = new System.Drawing.Point(431, 22);
            this.btnCheckHardlock.Name = "btnCheckHardlock";
            this.btnCheckHardlock.Size = new System.Drawing.Size(218, 38);
            this.btnCheckHardlock.TabIndex = 17;
            this.btnCheckHardlock.Text = "Kiểm tra";
            this.btnCheckHardlock.UseVisualStyleBackColor = false;
            this.btnCheckHardlock.Click += new System.EventHandler(this.btnCheckHardlock_Click);
            // 
            // lblIDKhoa
            // 
            this.lblIDKhoa.AutoSize = true;
            this.lblIDKhoa.BackColor = System.Drawing.Color.Transparent;
            this.lblIDKhoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIDKhoa.Location = new System.Drawing.Point(94, 47);
            this.lblIDKhoa.Name = "lblIDKhoa";
            this.lblIDKhoa.Size = new System.Drawing.Size(115, 13);
            this.lblIDKhoa.TabIndex = 20;
            this.lblIDKhoa.Text = "Không có thông tin";
            // 
            // lblTenKhachHang
            // 
            this.lblTenKhachHang.AutoSize = true;
            this.lblTenKhachHang.BackColor = System.Drawing.Color.Transparent;
            this.lblTenKhachHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenKhachHang.Location = new System.Drawing.Point(94, 26);
            this.lblTenKhachHang.Name = "lblTenKhachHang";
            this.lblTenKhachHang.Size = new System.Drawing.Size(115, 13);
            this.lblTenKhachHang.TabIndex = 19;
            this.lblTenKhachHang.Text = "Không có thông tin";
            // 
            // lblNgayGhiKhoa
            // 
            this.lblNgayGhiKhoa.AutoSize = true;
            this.lblNgayGhiKhoa.BackColor = System.Drawing.Color.Transparent;
            this.lblNgayGhiKhoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNgayGhiKhoa.Location = new System.Drawing.Point(94, 3);
            this.lblNgayGhiKhoa.Name = "lblNgayGhiKhoa";
            this.lblNgayGhiKhoa.Size = new System.Drawing.Size(115, 13);
            this.lblNgayGhiKhoa.TabIndex = 18;
            this.lblNgayGhiKhoa.Text = "Không có thông tin";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(431, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(218, 38);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "Kết thúc";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtMaXacNhan
            // 
            this.txtMaXacNhan.Location = new System.Drawing.Point(499, 43);
            this.txtMaXacNhan.Name = "txtMaXacNhan";
            this.txtMaXacNhan.Size = new System.Drawing.Size(150, 20);
            this.txtMaXacNhan.TabIndex = 11;
            // 
            // labelX13
            // 
            this.labelX13.AutoSize = true;
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(431, 47);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(69, 13);
            this.labelX13.TabIndex = 87;
            this.labelX13.Text = "Mã xác nhận";
            // 
            // btnRefreshCaptcha
            // 
            this.btnRefreshCaptcha.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefreshCaptcha.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshCaptcha.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshCaptcha.Image")));
            this.btnRefreshCaptcha.Location = new System.Drawing.Point(612, 2);
            this.btnRefreshCaptcha.Name = "btnRefreshCaptcha";
            this.btnRefreshCaptcha.Size = new System.Drawing.Size(37, 38);
            this.btnRefreshCaptcha.TabIndex = 16;
            this.btnRefreshCaptcha.UseVisualStyleBackColor = false;
            this.btnRefreshCaptcha.Click += new System.EventHandler(this.btnRefreshCaptcha_Click);
            // 
            // imgCaptcha
            // 
            this.imgCaptcha.BackColor = System.Drawing.Color.Transparent;
            this.imgCaptcha.Location = new System.Drawing.Point(431, 3);
            this.imgCaptcha.Name = "imgCaptcha";
            this.imgCaptcha.Size = new System.Drawing.Size(180, 37);
            this.imgCaptcha.TabIndex = 85;
            this.imgCaptcha.TabStop = false;
            // 
            // txtMaSoThueCTy
            // 
            this.txtMaSoThueCTy.Location = new System.Drawing.Point(97, 183);
            this.txtMaSoThueCTy.Name = "txtMaSoThueCTy";
            this.txtMaSoThueCTy.Size = new System.Drawing.Size(328, 20);
            this.txtMaSoThueCTy.TabIndex = 8;
            // 
            // txtTenCongTy
            // 
            this.txtTenCongTy.Location = new System.Drawing.Point(97, 131);
            this.txtTenCongTy.Name = "txtTenCongTy";
            this.txtTenCongTy.Size = new System.Drawing.Size(328, 20);
            this.txtTenCongTy.TabIndex = 5;
            // 
            // txtTenNSD
            // 
            this.txtTenNSD.Location = new System.Drawing.Point(97, 3);
            this.txtTenNSD.Name = "txtTenNSD";
            this.txtTenNSD.Size = new System.Drawing.Size(328, 20);
            this.txtTenNSD.TabIndex = 0;
            // 
            // btnCheckStatus
            // 
            this.btnCheckStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckStatus.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckStatus.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckStatus.Image")));
            this.btnCheckStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckStatus.Location = new System.Drawing.Point(431, 109);
            this.btnCheckStatus.Name = "btnCheckStatus";
            this.btnCheckStatus.Size = new System.Drawing.Size(218, 38);
            this.btnCheckStatus.TabIndex = 13;
            this.btnCheckStatus.Text = "Kiểm tra trạng thái";
            this.btnCheckStatus.UseVisualStyleBackColor = false;
            this.btnCheckStatus.Click += new System.EventHandler(this.btnCheckStatus_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.btnUpgrade.Enabled = false;
            this.btnUpgrade.Image = ((System.Drawing.Image)(resources.GetObject("btnUpgrade.Image")));
            this.btnUpgrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpgrade.Location = new System.Drawing.Point(431, 150);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(218, 38);
            this.btnUpgrade.TabIndex = 14;
            this.btnUpgrade.Text = "Nâng cấp khoá cứng";
            this.btnUpgrade.UseVisualStyleBackColor = false;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnSendRequest
            // 
            this.btnSendRequest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendRequest.BackColor = System.Drawing.Color.Transparent;
            this.btnSendRequest.Image = ((System.Drawing.Image)(resources.GetObject("btnSendRequest.Image")));
            this.btnSendRequest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendRequest.Location = new System.Drawing.Point(431, 68);
            this.btnSendRequest.Name = "btnSendRequest";
            this.btnSendRequest.Size = new System.Drawing.Size(218, 38);
            this.btnSendRequest.TabIndex = 12;
            this.btnSendRequest.Text = "Gửi yêu cầu";
            this.btnSendRequest.UseVisualStyleBackColor = false;
            this.btnSendRequest.Click += new System.EventHandler(this.btnSendRequest_Click);
            // 
            // txtChucVuCTy
            // 
            this.txtChucVuCTy.Location = new System.Drawing.Point(293, 209);
            this.txtChucVuCTy.Name = "txtChucVuCTy";
            this.txtChucVuCTy.Size = new System.Drawing.Size(132, 20);
            this.txtChucVuCTy.TabIndex = 10;
            // 
            // txtDaiDienCTy
            // 
            this.txtDaiDienCTy.Location = new System.Drawing.Point(97, 209);
            this.txtDaiDienCTy.Name = "txtDaiDienCTy";
            this.txtDaiDienCTy.Size = new System.Drawing.Size(134, 20);
            this.txtDaiDienCTy.TabIndex = 9;
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX12.Location = new System.Drawing.Point(3, 212);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(49, 13);
            this.labelX12.TabIndex = 41;
            this.labelX12.Text = "Đại diện:";
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX10.Location = new System.Drawing.Point(3, 186);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(63, 13);
            this.labelX10.TabIndex = 39;
            this.labelX10.Text = "Mã số thuế:";
            // 
            // txtFaxCTy
            // 
            this.txtFaxCTy.Location = new System.Drawing.Point(270, 157);
            this.txtFaxCTy.Name = "txtFaxCTy";
            this.txtFaxCTy.Size = new System.Drawing.Size(155, 20);
            this.txtFaxCTy.TabIndex = 7;
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX9.Location = new System.Drawing.Point(237, 160);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(27, 13);
            this.labelX9.TabIndex = 37;
            this.labelX9.Text = "Fax:";
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX11.Location = new System.Drawing.Point(237, 212);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(50, 13);
            this.labelX11.TabIndex = 43;
            this.labelX11.Text = "Chức vụ:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 431);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(665, 43);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // txtDienThoaiCTy
            // 
            this.txtDienThoaiCTy.Location = new System.Drawing.Point(97, 157);
            this.txtDienThoaiCTy.Name = "txtDienThoaiCTy";
            this.txtDienThoaiCTy.Size = new System.Drawing.Size(134, 20);
            this.txtDienThoaiCTy.TabIndex = 6;
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX8.Location = new System.Drawing.Point(3, 160);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(73, 13);
            this.labelX8.TabIndex = 34;
            this.labelX8.Text = "Số điện thoại:";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.Location = new System.Drawing.Point(3, 134);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(67, 13);
            this.labelX7.TabIndex = 33;
            this.labelX7.Text = "Tên công ty:";
            // 
            // txtEmailNSD
            // 
            this.txtEmailNSD.Location = new System.Drawing.Point(97, 105);
            this.txtEmailNSD.Name = "txtEmailNSD";
            this.txtEmailNSD.Size = new System.Drawing.Size(328, 20);
            this.txtEmailNSD.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX6.Location = new System.Drawing.Point(3, 107);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(41, 13);
            this.labelX6.TabIndex = 26;
            this.labelX6.Text = "Email:";
            // 
            // txtDiDongNSD
            // 
            this.txtDiDongNSD.Location = new System.Drawing.Point(97, 79);
            this.txtDiDongNSD.Name = "txtDiDongNSD";
            this.txtDiDongNSD.Size = new System.Drawing.Size(328, 20);
            this.txtDiDongNSD.TabIndex = 3;
            // 
            // txtDienThoaiNSD
            // 
            this.txtDienThoaiNSD.Location = new System.Drawing.Point(97, 53);
            this.txtDienThoaiNSD.Name = "txtDienThoaiNSD";
            this.txtDienThoaiNSD.Size = new System.Drawing.Size(328, 20);
            this.txtDienThoaiNSD.TabIndex = 2;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(3, 55);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(87, 13);
            this.labelX3.TabIndex = 22;
            this.labelX3.Text = "Số điện thoại:";
            // 
            // txtDiaChiNSD
            // 
            this.txtDiaChiNSD.Location = new System.Drawing.Point(97, 27);
            this.txtDiaChiNSD.Name = "txtDiaChiNSD";
            this.txtDiaChiNSD.Size = new System.Drawing.Size(328, 20);
            this.txtDiaChiNSD.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(3, 29);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(51, 13);
            this.labelX2.TabIndex = 20;
            this.labelX2.Text = "Địa chỉ:";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(3, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(93, 13);
            this.labelX4.TabIndex = 18;
            this.labelX4.Text = "Người sử dụng:";
            // 
            // grNangCap
            // 
            this.grNangCap.BackColor = System.Drawing.Color.Transparent;
            this.grNangCap.Controls.Add(this.btnOK);
            this.grNangCap.Controls.Add(this.txtMaXacNhan);
            this.grNangCap.Controls.Add(this.labelX13);
            this.grNangCap.Controls.Add(this.btnRefreshCaptcha);
            this.grNangCap.Controls.Add(this.imgCaptcha);
            this.grNangCap.Controls.Add(this.txtMaSoThueCTy);
            this.grNangCap.Controls.Add(this.txtTenCongTy);
            this.grNangCap.Controls.Add(this.txtTenNSD);
            this.grNangCap.Controls.Add(this.btnCheckStatus);
            this.grNangCap.Controls.Add(this.btnUpgrade);
            this.grNangCap.Controls.Add(this.btnSendRequest);
            this.grNangCap.Controls.Add(this.txtChucVuCTy);
            this.grNangCap.Controls.Add(this.labelX11);
            this.grNangCap.Controls.Add(this.txtDaiDienCTy);
            this.grNangCap.Controls.Add(this.labelX12);
            this.grNangCap.Controls.Add(this.labelX10);
            this.grNangCap.Controls.Add(this.txtFaxCTy);
            this.grNangCap.Controls.Add(this.labelX9);
            this.grNangCap.Controls.Add(this.txtDienThoaiCTy);
            this.grNangCap.Controls.Add(this.labelX8);
            this.grNangCap.Controls.Add(this.labelX7);
            this.grNangCap.Controls.Add(this.txtEmailNSD);
            this.grNangCap.Controls.Add(this.labelX6);
            this.grNangCap.Controls.Add(this.txtDiDongNSD);
            this.grNangCap.Controls.Add(this.labelX5);
            this.grNangCap.Controls.Add(this.txtDienThoaiNSD);
            this.grNangCap.Controls.Add(this.labelX3);
            this.grNangCap.Controls.Add(this.txtDiaChiNSD);
            this.grNangCap.Controls.Add(this.labelX2);
            this.grNangCap.Controls.Add(this.labelX4);
            this.grNangCap.Location = new System.Drawing.Point(6, 114);
            this.grNangCap.Name = "grNangCap";
            this.grNangCap.Size = new System.Drawing.Size(655, 237);
            this.grNangCap.TabIndex = 37;
            this.grNangCap.Text = "Thông tin yêu cầu nâng cấp";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.Location = new System.Drawing.Point(3, 81);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(73, 13);
            this.labelX5.TabIndex = 24;
            this.labelX5.Text = "Số di động:";
            // 
            // labDTo
            // 
            this.labDTo.AutoSize = true;
            this.labDTo.BackColor = System.Drawing.Color.Transparent;
            this.labDTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDTo.Location = new System.Drawing.Point(59, 7);
            this.labDTo.Name = "labDTo";
            this.labDTo.Size = new System.Drawing.Size(550, 24);
            this.labDTo.TabIndex = 33;
            this.labDTo.Text = "Công cụ nâng cấp khoá cứng cho các phần mềm của SOLVETRA";
            // 
            // groupPanel3
            // 
            this.groupPanel3.Controls.Add(this.grNangCap);
            this.groupPanel3.Controls.Add(this.groupPanel2);
            this.groupPanel3.Controls.Add(this.labDTo);
            this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel3.Location = new System.Drawing.Point(0, 84);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(665, 390);
            this.groupPanel3.TabIndex = 36;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(665, 84);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 35;
            this.logoPictureBox.TabStop = false;
            // 
            // frmUpgradeHardlock
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(665, 474);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpgradeHardlock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nâng cấp khoá cứng";
            this.Load += new System.EventHandler(this.frmUpgradeHardlock_Load);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCaptcha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grNangCap.ResumeLayout(false);
            this.grNangCap.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel groupPanel2;
        private System.Windows.Forms.Label labelX14;
        private System.Windows.Forms.Label labelX15;
        private System.Windows.Forms.Label labelX16;
        private System.Windows.Forms.Button btnCheckHardlock;
        private System.Windows.Forms.Label lblIDKhoa;
        private System.Windows.Forms.Label lblTenKhachHang;
        private System.Windows.Forms.Label lblNgayGhiKhoa;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtMaXacNhan;
        private System.Windows.Forms.Label labelX13;
        private System.Windows.Forms.Button btnRefreshCaptcha;
        private System.Windows.Forms.PictureBox imgCaptcha;
        private System.Windows.Forms.TextBox txtMaSoThueCTy;
        private System.Windows.Forms.TextBox txtTenCongTy;
        private System.Windows.Forms.TextBox txtTenNSD;
        private System.Windows.Forms.Button btnCheckStatus;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnSendRequest;
        private System.Windows.Forms.TextBox txtChucVuCTy;
        private System.Windows.Forms.TextBox txtDaiDienCTy;
        private System.Windows.Forms.Label labelX12;
        private System.Windows.Forms.Label labelX10;
        private System.Windows.Forms.TextBox txtFaxCTy;
        private System.Windows.Forms.Label labelX9;
        private System.Windows.Forms.Label labelX11;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtDienThoaiCTy;
        private System.Windows.Forms.Label labelX8;
        private System.Windows.Forms.Label labelX7;
        private System.Windows.Forms.TextBox txtEmailNSD;
        private System.Windows.Forms.Label labelX6;
        private System.Windows.Forms.TextBox txtDiDongNSD;
        private System.Windows.Forms.TextBox txtDienThoaiNSD;
        private System.Windows.Forms.Label labelX3;
        private System.Windows.Forms.TextBox txtDiaChiNSD;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.Label labelX4;
        private System.Windows.Forms.Panel grNangCap;
        private System.Windows.Forms.Label labelX5;
        private System.Windows.Forms.Label labDTo;
        private System.Windows.Forms.Panel groupPanel3;
        private System.Windows.Forms.PictureBox logoPictureBox;
    }
}
