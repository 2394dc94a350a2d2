/*
 * Checks the menu navigation of both main forms. A helper asserts that exactly one of six panels
 * is visible and that the beneficiary bar is shown, and placed above the panel, only where it is
 * expected. The test walks each menu button, and for frmMainOFL also each icon, then returns to
 * About. A separate case checks that the exit icon leaves no open forms.
 */
using System;
using System.Windows.Forms;
using DalviLin.RenbeBex;
using Xunit;

namespace RenbeBex.Tests
{
    /// <summary>Each window opens on its About panel and its menu navigates.</summary>
    public class FormTests
    {
        private static void AssertShows(Form form, string panel, bool withBeneficiaryBar)
        {
            foreach (string name in new[] { "pnlMain", "pnlMenu", "pnlSync", "pnlBPhoto", "pnlInspectionPhoto", "pnlCaptureLocation" })
            {
                // Each of the six panels is visible only if it is the expected one, so any extra
                // visible panel fails the check.
                Assert.Equal(name == panel, Device.Field<Panel>(form, name).Visible);
            }
            Panel bar = Device.Field<Panel>(form, "pnlBInfo");
            Assert.Equal(withBeneficiaryBar, bar.Visible);
            // The check only runs when the bar is shown; it requires the bar to end above the
            // panel's top edge, so the two do not overlap.
            Assert.True(!withBeneficiaryBar || bar.Bottom < Device.Field<Panel>(form, panel).Top);
        }

        [Theory]
        [InlineData(typeof(frmMain), "CYVODEX", new string[0])]
        [InlineData(typeof(frmMainOFL), "MMGAM", new[] { "pbCL_Click", "pbBP_Click", "pbPR_Click", "pbSync_Click" })]
        public void OpensOnAboutAndNavigates(Type type, string title, string[] icons)
        {
            // Opened without a Device, because navigation needs no databases or server.
            using (Form form = Device.Open(type))
            {
                Assert.Equal(title, form.Text);
                Assert.Equal(new[] { "Main Menu", "About" }, new[] { form.Menu.MenuItems[0].Text, form.Menu.MenuItems[1].Text });
                Assert.NotNull(Device.Field<PictureBox>(form, "pictureBox1").Image);
                AssertShows(form, "pnlMain", false);

                // The two arrays line up by index: button i must open panel i.
                string[] buttons = { "btnCL_Click", "btnBPhoto_Click", "btnPR_Click", "btnSync_Click" };
                string[] panels = { "pnlCaptureLocation", "pnlBPhoto", "pnlInspectionPhoto", "pnlSync" };
                for (int i = 0; i < panels.Length; i++)
                {
                    Device.Click(form, "menuItem1_Click");
                    AssertShows(form, "pnlMenu", false);
                    Device.Click(form, buttons[i]);
                    // i < 3 means the first three panels show the beneficiary bar and the sync
                    // panel does not.
                    AssertShows(form, panels[i], i < 3);
                    // Only frmMainOFL passes icons, which must open the same panels as the
                    // buttons.
                    if (icons.Length > 0)
                    {
                        Device.Click(form, "menuItem1_Click");
                        Device.Click(form, icons[i]);
                        AssertShows(form, panels[i], i < 3);
                    }
                }
                Device.Click(form, "menuItem2_Click");
                AssertShows(form, "pnlMain", false);
            }
        }

        [Fact]
        public void ExitIconEndsTheProgram()
        {
            // Not wrapped in using, because the exit handler is expected to close or dispose the
            // form itself.
            Form form = Device.Open(typeof(frmMainOFL));
            Device.Click(form, "pbExit_Click");
            Application.DoEvents();
            Assert.True(form.IsDisposed || !form.Visible);
            Assert.Empty(Application.OpenForms);
        }
    }
}
