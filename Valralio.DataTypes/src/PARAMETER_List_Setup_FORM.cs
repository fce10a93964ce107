/*
 * Base of the list setup dialogs. It says whether the user confirmed (result), and dims the
 * program's main window while a further dialog is opened from the list.
 */
using System;
using System.Windows.Forms;
using Valralio.FormHelpers;

namespace Valralio.DataTypes
{
    public class PARAMETER_List_Setup_FORM : Form
    {
        public bool result = false;

        private FormDim main_dim;

        public void Shadow_Main_Form()
        {
            // The main window is the first form the program opened.
            if (Application.OpenForms.Count > 0 && Application.OpenForms[0] != this && main_dim == null)
            {
                main_dim = new FormDim(Application.OpenForms[0], 0.6);
                main_dim.Shadow();
            }
        }

        public void Clear_Shadow()
        {
            if (main_dim != null)
            {
                main_dim.Close();
                main_dim = null;
            }
        }

        public void Save_and_Exit()
        {
            result = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        public void Cancel_and_Exit()
        {
            result = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
