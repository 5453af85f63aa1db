/*
 * Shows a modal dialog with a message, a text box and Ok/Cancel buttons. It returns which button
 * closed it and gives back the typed text through the out parameter. Enter and Escape trigger Ok
 * and Cancel through AcceptButton and CancelButton.
 */
using System.Windows.Forms;

namespace IxteFen
{
    public static class Prompt
    {
        public static DialogResult ShowDialog(string text, string caption, out string entered_password)
        {
            Form prompt = new Form()
            {
                Width = 300,
                Height = 160,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };
            Label textLabel = new Label() { Left = 10, Top = 20, Width = 300, Height = 50, Text = text };
            TextBox textBox = new TextBox() { Left = 10, Top = 60, Width = 100 };

            // When Form1's debug flag is set, the box is pre-filled, so Ok returns that text
            // without any typing.
            if (Form1.Debug_PresetPassword)
            {
                textBox.Text = "PRESET_PASSWORD";
            }
                

            Button confirmation = new Button() { Text = "Ok", Left = 50, Width = 75, Top = 90, DialogResult = System.Windows.Forms.DialogResult.OK };
            Button cancel = new Button() { Text = "Cancel", Left = 150, Width = 75, Top = 90, DialogResult = System.Windows.Forms.DialogResult.Cancel };

            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(cancel);
            prompt.Controls.Add(textLabel);
            prompt.AcceptButton = confirmation;
            prompt.CancelButton = cancel;

            DialogResult windowResult =  prompt.ShowDialog();
            // The text is read after the modal call returns and before Dispose. It is therefore
            // set whether Ok or Cancel closed the dialog.
            entered_password = textBox.Text;
            prompt.Dispose();

            return windowResult;
        }
    }
}
