/*
 * Checks FormValidator with one TextEdit whose Validating handler reports an empty title, so
 * validation fails with a listed message while the text is empty and passes once it holds Cup.
 */
using System.Windows.Forms;
using Common.XForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace ZENTALIO.Tests
{
    public class CommonXFormsTests
    {
        [Fact]
        public void FormValidatorRefusesAnEmptyRequiredFieldUntilItIsFilled()
        {
            using (Form form = new Form())
            {
                TextEdit title = new TextEdit();
                form.Controls.Add(title);
                DXErrorProvider provider = new DXErrorProvider();
                provider.ContainerControl = form;
                FormValidator validator = new FormValidator(provider);
                // The rule lives only in this handler, so it takes effect when ValidateControls
                // raises Validating for the control.
                title.Validating += delegate { validator.CheckControl(title, Common.XForms.Utils.IsEmpty(title), "Title is empty"); };

                Assert.False(validator.ValidateControls());
                Assert.Contains("- Title is empty", validator.ToString());

                title.Text = "Cup";
                Assert.True(validator.ValidateControls());
                Assert.True(validator.IsValid());
            }
        }
    }
}
