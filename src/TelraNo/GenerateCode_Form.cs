/*
 * Dialog that collects which of four outputs to generate and, for each one, a pattern type and a
 * DPI, and passes them on through static fields of GlobalClass. Each output owns one index in
 * gPointType, gPointDPI and gsPreDataType: 0 for BGWithVImage, 1 for VImage, 2 for BGWOVImage and
 * 3 for BGWithImage. The combo handlers keep those arrays matched to the visible text while the
 * user edits. Load seeds the arrays and clears gbGenPageSet, and only the Generate button sets
 * that flag true, so a caller reading it after the dialog closes can tell a confirm from a cancel.
 * Choosing 600 DPI forces that output's type to 2x2 and remembers the earlier type for when 1200
 * is chosen again.
 */
using System;
using System.Windows.Forms;

namespace TelraNo
{
    public partial class GenerateCode_Form : Form
    {
        /// <summary>
        /// Holds, for each slot, the type text saved when its DPI switches to 600, so that the 1200
        /// branch can put it back. Entries start as null.
        /// </summary>
        private string[] gsPreDataType = new string[4];

        public GenerateCode_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies each checkbox state into its global flag, then marks the settings as confirmed.
        /// The type and DPI arrays are not written here because the combo handlers have already set
        /// them. An unchecked slot keeps whatever codes its combos last produced.
        /// </summary>
        private void Generate_button_Click(object sender, EventArgs e)
        {
            if (BGWithVImage_checkBox.Checked)
            {
                GlobalClass.gbGenerateBGWithVImage = true;
            }
            else
            {
                GlobalClass.gbGenerateBGWithVImage = false;
            }

            if (VImage_checkBox.Checked)
            {
                GlobalClass.gbGenerateVImage = true;
            }
            else
            {
                GlobalClass.gbGenerateVImage = false;
            }

            if (BGWOVImage_checkBox.Checked)
            {
                GlobalClass.gbGenerateBGWithoutVImage = true;
            }
            else
            {
                GlobalClass.gbGenerateBGWithoutVImage = false;
            }

            if (BGWithImage_checkBox.Checked)
            {
                GlobalClass.gbGenerateBGWithImage = true;
            }
            else
            {
                GlobalClass.gbGenerateBGWithImage = false;
            }

            // This is the only place that sets the flag true. Load and Exit both leave it false.
            GlobalClass.gbGenPageSet = true;
            Close();
        }

        /// <summary>
        /// Sets every slot to code 1 in both arrays, which matches the designer defaults of 3x3 and
        /// 1200. The arrays are static, so without this reset the codes from an earlier opening of
        /// the dialog would remain.
        /// </summary>
        private void GenerateCode_Form_Load(object sender, EventArgs e)
        {
            GlobalClass.gbGenPageSet = false;

            // The bound of 4 matches the length of both global arrays.
            for (int i = 0; i < 4; i++)
            {
                GlobalClass.gPointType[i] = 1;
                GlobalClass.gPointDPI[i] = 1;
            }
        }

        /// <summary>
        /// Cancels by leaving the flag false. Type and DPI codes that the combo handlers already
        /// wrote during this session stay in the global arrays.
        /// </summary>
        private void Exit_button_Click(object sender, EventArgs e)
        {
            GlobalClass.gbGenPageSet = false;
            Close();
        }

        /// <summary>
        /// Unchecking only disables the combos. The stored pattern and DPI codes for the slot keep
        /// their values. Checking enables the pattern combo again only when the DPI is not 600.
        /// </summary>
        private void BGWithVImage_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The 600 test follows the DPI handler, which locks the type at 2x2 for 600. Enabling
            // the combo unconditionally here would let the user pick another type while 600 is
            // selected.
            if (BGWithVImage_checkBox.Checked)
            {
                BGWithVImage_Type_comboBox.Enabled = (BGWithVImage_DPI_comboBox.Text != "600");
                BGWithVImage_DPI_comboBox.Enabled = true;
            }
            else
            {
                BGWithVImage_Type_comboBox.Enabled = false;
                BGWithVImage_DPI_comboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the first checkbox, applied to the VImage combos.
        /// </summary>
        private void VImage_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (VImage_checkBox.Checked)
            {
                VImage_Type_comboBox.Enabled = (VImage_DPI_comboBox.Text != "600");
                VImage_DPI_comboBox.Enabled = true;
            }
            else
            {
                VImage_Type_comboBox.Enabled = false;
                VImage_DPI_comboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule, applied to the BGWOVImage combos.
        /// </summary>
        private void BGWOVImage_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BGWOVImage_checkBox.Checked)
            {
                BGWOVImage_Type_comboBox.Enabled = (BGWOVImage_DPI_comboBox.Text != "600");
                BGWOVImage_DPI_comboBox.Enabled = true;
            }
            else
            {
                BGWOVImage_Type_comboBox.Enabled = false;
                BGWOVImage_DPI_comboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule, applied to the BGWithImage combos.
        /// </summary>
        private void BGWithImage_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BGWithImage_checkBox.Checked)
            {
                BGWithImage_Type_comboBox.Enabled = (BGWithImage_DPI_comboBox.Text != "600");
                BGWithImage_DPI_comboBox.Enabled = true;
            }
            else
            {
                BGWithImage_Type_comboBox.Enabled = false;
                BGWithImage_DPI_comboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Maps the type text to a code in slot 0: 2x2 gives 0, 3x3 gives 1 and 4x4 gives 2. Text
        /// that matches none of these leaves the stored code unchanged.
        /// </summary>
        private void BGWithVImage_Type_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BGWithVImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[0] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[0] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[0] = 2;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as above, written to slot 1.
        /// </summary>
        private void VImage_Type_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (VImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[1] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[1] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[1] = 2;
                    break;
            }
        }

        /// <summary>
        /// Same mapping, written to slot 2.
        /// </summary>
        private void BGWOVImage_Type_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BGWOVImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[2] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[2] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[2] = 2;
                    break;
            }
        }

        /// <summary>
        /// Same mapping, written to slot 3.
        /// </summary>
        private void BGWithImage_Type_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BGWithImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[3] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[3] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[3] = 2;
                    break;
            }
        }

        /// <summary>
        /// Selecting 600 stores DPI code 0, saves the current type text and sets the type to 2x2.
        /// That assignment raises TextChanged, which writes type code 0. Selecting 1200 stores code
        /// 1 and restores the saved text, which TextChanged maps back to a code. Example: with type
        /// 4x4, choosing 600 gives type code 0 and saves "4x4". Choosing 1200 afterwards gives type
        /// code 2 again.
        /// </summary>
        private void BGWithVImage_DPI_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BGWithVImage_DPI_comboBox.Text)
            {
                case "600":
                    GlobalClass.gPointDPI[0] = 0;
                    // The text is saved before the overwrite below. Reading it afterwards would
                    // only return 2x2.
                    gsPreDataType[0] = BGWithVImage_Type_comboBox.Text;
                    BGWithVImage_Type_comboBox.Text = "2x2";
                    BGWithVImage_Type_comboBox.Enabled = false;
                    break;

                case "1200":
                    GlobalClass.gPointDPI[0] = 1;
                    BGWithVImage_Type_comboBox.Enabled = true;
                    BGWithVImage_Type_comboBox.Text = gsPreDataType[0];
                    break;
            }
        }

        /// <summary>
        /// Same 600/1200 handling as slot 0, applied to slot 1.
        /// </summary>
        private void VImage_DPI_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (VImage_DPI_comboBox.Text)
            {
                case "600":
                    GlobalClass.gPointDPI[1] = 0;
                    gsPreDataType[1] = VImage_Type_comboBox.Text;
                    VImage_Type_comboBox.Text = "2x2";
                    VImage_Type_comboBox.Enabled = false;
                    break;

                case "1200":
                    GlobalClass.gPointDPI[1] = 1;
                    VImage_Type_comboBox.Enabled = true;
                    VImage_Type_comboBox.Text = gsPreDataType[1];
                    break;
            }
        }

        /// <summary>
        /// Same 600/1200 handling, applied to slot 2.
        /// </summary>
        private void BGWOVImage_DPI_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BGWOVImage_DPI_comboBox.Text)
            {
                case "600":
                    GlobalClass.gPointDPI[2] = 0;
                    gsPreDataType[2] = BGWOVImage_Type_comboBox.Text;
                    BGWOVImage_Type_comboBox.Text = "2x2";
                    BGWOVImage_Type_comboBox.Enabled = false;
                    break;

                case "1200":
                    GlobalClass.gPointDPI[2] = 1;
                    BGWOVImage_Type_comboBox.Enabled = true;
                    BGWOVImage_Type_comboBox.Text = gsPreDataType[2];
                    break;
            }
        }

        /// <summary>
        /// Same 600/1200 handling, applied to slot 3.
        /// </summary>
        private void BGWithImage_DPI_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BGWithImage_DPI_comboBox.Text)
            {
                case "600":
                    GlobalClass.gPointDPI[3] = 0;
                    gsPreDataType[3] = BGWithImage_Type_comboBox.Text;
                    BGWithImage_Type_comboBox.Text = "2x2";
                    BGWithImage_Type_comboBox.Enabled = false;
                    break;

                case "1200":
                    GlobalClass.gPointDPI[3] = 1;
                    BGWithImage_Type_comboBox.Enabled = true;
                    BGWithImage_Type_comboBox.Text = gsPreDataType[3];
                    break;
            }
        }

        /// <summary>
        /// Repeats the SelectedIndexChanged mapping because text set in code by the DPI handler, or
        /// typed into the combo, raises TextChanged and still has to reach gPointType[0]. When one
        /// selection raises both events, they write the same code.
        /// </summary>
        private void BGWithVImage_Type_comboBox_TextChanged(object sender, EventArgs e)
        {
            switch (BGWithVImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[0] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[0] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[0] = 2;
                    break;
            }
        }

        /// <summary>
        /// TextChanged counterpart for slot 1.
        /// </summary>
        private void VImage_Type_comboBox_TextChanged(object sender, EventArgs e)
        {
            switch (VImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[1] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[1] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[1] = 2;
                    break;
            }
        }

        /// <summary>
        /// TextChanged counterpart for slot 2.
        /// </summary>
        private void BGWOVImage_Type_comboBox_TextChanged(object sender, EventArgs e)
        {
            switch (BGWOVImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[2] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[2] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[2] = 2;
                    break;
            }
        }

        /// <summary>
        /// TextChanged counterpart for slot 3.
        /// </summary>
        private void BGWithImage_Type_comboBox_TextChanged(object sender, EventArgs e)
        {
            switch (BGWithImage_Type_comboBox.Text)
            {
                case "2x2":
                    GlobalClass.gPointType[3] = 0;
                    break;

                case "3x3":
                    GlobalClass.gPointType[3] = 1;
                    break;

                case "4x4":
                    GlobalClass.gPointType[3] = 2;
                    break;
            }
        }
    }
}
