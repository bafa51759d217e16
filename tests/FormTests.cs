using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UpgradeHardlock;
using Xunit;

// The window as Program.Main runs it, its dongle chosen through the dongle stand-in's variables
// and its service the stand-in that run.sh starts; message boxes are read and answered.
public class FormTests
{
    readonly List<string> messages = new List<string>();

    /// <summary>
    /// A null value removes the variable, so Plug() with no arguments leaves no dongle of any kind.
    /// </summary>
    static void Plug(string rockey = null, string dongleX = null, string delta = null)
    {
        Environment.SetEnvironmentVariable("RKUPGRADE_ROCKEY_ID", rockey);
        Environment.SetEnvironmentVariable("RKUPGRADE_DONGLEX_ID", dongleX);
        Environment.SetEnvironmentVariable("RKUPGRADE_DELTA", delta);
    }

    // One UI thread for all tests: Mono keeps its windows' state by thread ID, and IDs are reused
    static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

    static FormTests()
    {
        // Every test's window runs on this one STA thread, one uiWork item at a time.
        Thread ui = new Thread(() =>
        {
            // Mono ticks a timer only on a thread that has a message queue: a first window handle makes it
            using (var first = new Control()) first.CreateControl();
            // Exceptions from event handlers land here and are rethrown on the test thread by
            // RunProgram.
            Application.ThreadException += (s, e) => error = e.Exception;
            foreach (Action work in uiWork.GetConsumingEnumerable()) work();
        });
        // Background, so a loop still waiting on uiWork does not keep the test process alive.
        ui.IsBackground = true;
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
    }

    static Exception error;

    void RunProgram(Action<frmUpgradeHardlock> body)
    {
        bool ran = false;
        // Cleared per run so a failure left by an earlier test is not reported here.
        error = null;
        var closed = new ManualResetEventSlim();
        uiWork.Add(() =>
        {
            // Forms from earlier runs may still be listed. Remembering them keeps starter from
            // taking one of them for this run's window.
            var earlier = Application.OpenForms.Cast<Form>().ToList();
            var boxes = new System.Windows.Forms.Timer { Interval = 50 };
            // MessageBox.Show runs a nested loop in which this timer still ticks. It records the
            // text and answers each box. The type and field names are Mono internals.
            boxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.Yes; // Yes to the resend question
                    box.Close();
                }
            };
            // Waits until the window is shown with no box over it, such as one raised while
            // loading, then runs body once.
            var starter = new System.Windows.Forms.Timer { Interval = 100 };
            starter.Tick += (s, e) =>
            {
                // This run's window, shown, with no message box over it; a closed one may stay listed a while
                var form = Application.OpenForms.OfType<frmUpgradeHardlock>().FirstOrDefault(f => !earlier.Contains(f));
                if (form == null || !form.Visible || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                // Stopped first, because body's message boxes run nested loops that would
                // otherwise tick this handler again.
                starter.Stop();
                ran = true;
                try { body(form); }
                catch (Exception ex) { error = ex; }
                // Closing the main form ends Application.Run, so Main returns below. Body may
                // already have closed it.
                if (!form.IsDisposed) form.Close();
            };
            boxes.Start();
            starter.Start();
            // Main is private, so it is reached by reflection. Its exceptions arrive wrapped in
            // TargetInvocationException.
            try { typeof(frmUpgradeHardlock).Assembly.GetType("UpgradeHardlock.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
            catch (Exception ex) { error = ex; }
            // Disposed only after Main returns, so no tick reaches a later run's forms.
            boxes.Dispose();
            starter.Dispose();
            closed.Set();
        });
        // If the window never closes, the UI thread stays blocked and later tests queue behind it.
        if (!closed.Wait(60000)) throw new TimeoutException("The window did not close");
        if (error != null) throw error;
        // False when no window ever became visible without a box over it, for example when Main
        // returned early.
        Assert.True(ran, "The window was not shown");
    }

    static T Get<T>(frmUpgradeHardlock form, string name)
    {
        // Designer fields are found by name. After a rename GetField returns null and this throws.
        return (T)typeof(frmUpgradeHardlock).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static string Text(frmUpgradeHardlock form, string name) { return Get<Control>(form, name).Text; }

    static void Click(frmUpgradeHardlock form, string button) { Get<Button>(form, button).PerformClick(); }

    /// <summary>
    /// Paired with Typed by index, 11 entries each. Fill reads values[i] for every field.
    /// </summary>
    static readonly string[] Fields = { "txtTenNSD", "txtDiaChiNSD", "txtDienThoaiNSD", "txtDiDongNSD", "txtEmailNSD", "txtTenCongTy", "txtDienThoaiCTy", "txtFaxCTy", "txtMaSoThueCTy", "txtDaiDienCTy", "txtChucVuCTy" };

    static readonly string[] Typed = { "Đặng Thị Thuỳ", "99 Nguyễn Huệ, Quận 1", "028 3911 2233", "+84 909 876 543", "thuy.dang@dodacviet.example", "Công ty TNHH Đo đạc Việt", "028 3911 2234", "028 3911 2235", "0312345678", "Đặng Văn Lực", "Trưởng phòng" };

    static void Fill(frmUpgradeHardlock form, string[] values)
    {
        for (int i = 0; i < Fields.Length; i++) Get<Control>(form, Fields[i]).Text = values[i];
    }

    static void EnterCaptcha(frmUpgradeHardlock form, string suffix = "")
    {
        // Takes the code the form generated, so the image is never read. A suffix makes it wrong
        // on purpose.
        Get<TextBox>(form, "txtMaXacNhan").Text = Get<CaptchaImage.CaptchaImage>(form, "CI").Text + suffix;
    }

    static string[] Values(frmUpgradeHardlock form) { return Fields.Select(name => Text(form, name)).ToArray(); }

    void Send(frmUpgradeHardlock form, string[] values)
    {
        Fill(form, values);
        EnterCaptcha(form);
        Click(form, "btnSendRequest");
        // Only the last box is checked. On a resend the question box comes before it.
        Assert.Equal("Gửi yêu cầu thành công!", messages.Last());
    }

    static string Service(string command, string hid)
    {
        // Asks the service directly, so what it stored is checked apart from the form.
        return new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://r4.dongle-vendor.example/rockey4.php?Command=" + command + "&HID=" + hid);
    }

    [Fact]
    public void Check_ShowsAKnownDongleXWithItsRecordFromTheService()
    {
        // The $ delimiters do not appear in the shown ID.
        Plug(dongleX: "$SDX_1A2B3C4D$");
        RunProgram(form =>
        {
            Assert.Equal("SDX_1A2B3C4D", Text(form, "lblIDKhoa"));
            Assert.Equal("15/03/2016", Text(form, "lblNgayGhiKhoa"));
            Assert.Equal("Công ty TNHH Xây dựng Minh An", Text(form, "lblTenKhachHang"));
            Assert.Equal(new[] { "Nguyễn Văn An", "12 Lê Lợi, Quận 1, TP. Hồ Chí Minh", "028 3822 1234", "0903 123 456", "an.nguyen@minhan.example", "Công ty TNHH Xây dựng Minh An", "028 3822 1234", "028 3822 1235", "0301234567", "Trần Thị Bình", "Giám đốc" }, Values(form));
            Assert.True(Get<Panel>(form, "grNangCap").Enabled);
        });
        Assert.Empty(messages);
    }

    [Fact]
    public void Check_NoneSeveralDeltaAndUnknownDongles()
    {
        Plug(dongleX: "$SDX_FFFF0000$");
        RunProgram(form =>
        {
            Assert.Equal("SDX_FFFF0000", Text(form, "lblIDKhoa"));
            Assert.Equal("Không có thông tin", Text(form, "lblNgayGhiKhoa"));
            Assert.Equal("Không có thông tin", Text(form, "lblTenKhachHang"));

            Plug();
            Click(form, "btnCheckHardlock");
            Assert.Equal(new[] { "Hãy cắm khoá cứng vào máy để thực hiện nâng cấp!" }, messages);
            Assert.False(Get<Panel>(form, "grNangCap").Enabled);

            // "-1" makes the form report more than one dongle.
            Plug(dongleX: "-1");
            Click(form, "btnCheckHardlock");
            Assert.Equal("Rút bớt khóa cứng ra và chỉ giữ lại 1 cái để nâng cấp", messages.Last());
            Assert.False(Get<Panel>(form, "grNangCap").Enabled);

            // '|'-separated: the ID, then three values shown in parentheses, the last also as the
            // date.
            Plug(delta: "$SDX_0D0E0F10$|Escon|Dutoan|20/05/2015");
            Click(form, "btnCheckHardlock");
            Assert.Equal("SDX_0D0E0F10", Text(form, "lblIDKhoa"));
            Assert.Equal("20/05/2015", Text(form, "lblNgayGhiKhoa"));
            Assert.Equal("Delta (Escon,Dutoan,20/05/2015)", Text(form, "lblTenKhachHang"));
            Assert.True(Get<Panel>(form, "grNangCap").Enabled);
            // Only the two warnings above. A recognised dongle adds no box.
            Assert.Equal(2, messages.Count);
        });
    }

    [Fact]
    public void RefreshCaptcha_GivesANewCodeAndImage()
    {
        Plug(dongleX: "$SDX_1A2B3C4D$");
        RunProgram(form =>
        {
            var before = Get<CaptchaImage.CaptchaImage>(form, "CI");
            Click(form, "btnRefreshCaptcha");
            Assert.NotEqual(before.Text, Get<CaptchaImage.CaptchaImage>(form, "CI").Text);
            Assert.NotSame(before.Image, Get<PictureBox>(form, "imgCaptcha").Image);
        });
    }

    [Fact]
    public void SendRequest_RefusesAWrongCodeAndAMissingField()
    {
        Plug(dongleX: "$SDX_31415926$");
        RunProgram(form =>
        {
            Fill(form, Typed);
            // The code is checked while every field is still filled.
            EnterCaptcha(form, "X");
            Click(form, "btnSendRequest");
            Assert.Equal("Mã xác nhận không đúng, hãy kiểm tra lại mã xác nhận.", messages.Last());

            // Re-entered from the current CI, whatever the refused attempt did to the code.
            Get<TextBox>(form, "txtEmailNSD").Text = "";
            EnterCaptcha(form);
            Click(form, "btnSendRequest");
            Assert.Equal("Bạn phải điền đầy đủ các thông tin bắt buộc!", messages.Last());
        });
        // A reply without '|' holds no request, so neither refusal filed one.
        Assert.DoesNotContain("|", Service("CheckEsconUpgradeRequest", "SDX_31415926"));
    }

    const string IgnorePing = "/proc/sys/net/ipv4/icmp_echo_ignore_all";

    [Fact]
    public void SendRequest_FilesWhatWasTypedAndResendsWhenAnswered()
    {
        Plug(dongleX: "$SDX_5E6F7A8B$");
        RunProgram(form =>
        {
            string code = Get<CaptchaImage.CaptchaImage>(form, "CI").Text;
            Send(form, Typed);
            Assert.NotEqual(code, Get<CaptchaImage.CaptchaImage>(form, "CI").Text);
            // The reply starts with the filing date, then the 11 fields in Fields order.
            string[] kept = Service("CheckEsconUpgradeRequest", "SDX_5E6F7A8B").Split('|');
            Assert.Equal(Typed, kept.Skip(1).Take(11));

            messages.Clear();
            // The service's host answers no ping
            string pingAnswered = File.ReadAllText(IgnorePing);
            // Needs root. Restored in finally so later tests find ping answered.
            File.WriteAllText(IgnorePing, "1");
            try { Send(form, new[] { "Đặng Thị Thuỳ Linh" }.Concat(Typed.Skip(1)).ToArray()); }
            finally { File.WriteAllText(IgnorePing, pingAnswered); }
            // The resend question quotes the first filing's date. The boxes timer answers it Yes.
            Assert.StartsWith("Yêu cầu nâng cấp cho khoá cứng này đã được gửi vào ngày " + kept[0], messages[0]);
            Assert.Equal("Đặng Thị Thuỳ Linh", Service("CheckEsconUpgradeRequest", "SDX_5E6F7A8B").Split('|')[1]);
        });
    }

    [Fact]
    public void CheckStatus_FillsTheRequestBackAndLeavesUpgradeDisabled()
    {
        Plug(dongleX: "$SDX_27182818$");
        RunProgram(form =>
        {
            Send(form, Typed);
            // Blanks every field, so the next comparison passes only if the status check refilled
            // them.
            Fill(form, new string[Fields.Length].Select(_ => "").ToArray());
            Click(form, "btnCheckStatus");
            Assert.Equal(Typed, Values(form));
            Assert.False(Get<Button>(form, "btnUpgrade").Enabled);
        });
    }

    [Fact]
    public void Upgrade_EndsAtTheServiceRefusal()
    {
        Plug(dongleX: "$SDX_16180339$");
        RunProgram(form =>
        {
            Send(form, Typed);
            messages.Clear();
            // As left by an earlier approved check
            Get<Button>(form, "btnUpgrade").Enabled = true;
            Click(form, "btnUpgrade");
            Assert.Equal(new[] { "Hãy cắm đúng khoá cứng cần nâng cấp!" }, messages);
            Assert.False(Get<Button>(form, "btnUpgrade").Enabled);
        });
    }

    [Fact]
    public void Close_EndsTheProgram()
    {
        Plug(dongleX: "$SDX_1A2B3C4D$");
        RunProgram(form =>
        {
            Click(form, "btnOK");
            Assert.False(form.Visible);
        });
    }

    [Fact]
    public void RockeyWithANegativeId_RequestIsFiledUnderTheIdTheCheckShows()
    {
        Plug(rockey: "-1707142464");
        RunProgram(form =>
        {
            // The ID as the check displays it, not the raw negative number.
            Assert.Equal("9A3F12C0", Text(form, "lblIDKhoa"));
            // A new name, so that a request kept from an earlier run can't pass
            string[] typed = new[] { "Võ Thị Hạnh " + Guid.NewGuid() }.Concat(Typed.Skip(1)).ToArray();
            Send(form, typed);
            // The fields come back only if filing and lookup both use the ID shown above.
            Click(form, "btnCheckHardlock");
            Assert.Equal(typed, Values(form));
        });
    }
}
