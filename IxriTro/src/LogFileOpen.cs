/*
 * Lets the user pick a log file in a dialog and deserializes a LogFile object from it. It returns
 * 1 after a load, 2 when the dialog is not confirmed, and 0 when any step throws, after showing
 * the exception text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace IxriTro
{
    static class LogFileOpen
    {
        public static int OpenLogFile(ref String filename, ref LogFile newlogfile)
        {
            int result = 0;		//error
            
            OpenFileDialog open_dialog = new OpenFileDialog();
            try
            {
                // The extension is appended to the caller's name, so the dialog suggests a name
                // ending in .sdl.
                open_dialog.FileName = filename + ".sdl";
	            open_dialog.DefaultExt = "sdl";
	            open_dialog.Filter = "Valralio SDM-500 Log File(.sdl)|*.sdl";
	            open_dialog.FilterIndex = 0;
	            open_dialog.RestoreDirectory = true;
	            open_dialog.Title = "Select SDM-500 Log File to open";
               
	            DialogResult dialog_result = open_dialog.ShowDialog();
            	
	            if (dialog_result == DialogResult.OK)
	            {
                    	
		            string file_name = open_dialog.FileName;
		            // The caller's filename is overwritten before the file is opened, so after a
		            // failed load the caller still holds the newly chosen path.
		            filename = open_dialog.FileName;

		            using (Stream open_data = File.Open(filename, FileMode.Open))
		            {
		                BinaryFormatter bformatter = new BinaryFormatter();
		                // Type resolution during deserialization goes through
		                // LogFile.LogFileBinder.
		                bformatter.Binder = new LogFile.LogFileBinder();
		                // The cast throws if the stream holds a different type, and the catch
		                // below turns that into a result of 0 without touching newlogfile.
		                newlogfile = (LogFile)bformatter.Deserialize(open_data);
		                open_data.Close();
		            }
		            result = 1;//done
	            }
	            else
	            {
		            result = 2; //no file selected
	            } 
            }
            catch (Exception ex)
            {
	            MessageBox.Show(ex.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	            result = 0;
            }
	        return result;
        }

    }
}
