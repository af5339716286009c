/*
 * Starts the application by showing the splash screen, moving first-run files from the org
 * subfolder into the home directory, and then running the main list form only if TTSystem.Aux and
 * the database and employee check both succeed. Settings are reloaded after a file move and saved
 * after the main form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TimeTrackMobile
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            FormAbout.ShowAsSplash();
            // The && stops TTSystem.Aux from running when the file copy fails.
            if (CopyOrgFiles() && TTSystem.Aux(FormAbout.Instance))
            {
                FormAbout.Instance.ShowOnTop();
                if (TTSystem.CheckDBVersionAndEmpFind())
                {
                    RunProgram();
                }
                else
                {
                    TTSystem.WarnBoxOnlyOK(TTSystem.ResourceManager.GetString("strUserNotFound"));
                }
            }
        }

        /// <summary>
        /// Check if org files exists and copy them to the TT home directory.
        /// </summary>
        static private bool CopyOrgFiles()
        {
            // Set when at least one file was moved, so settings are reloaded only in that case.
            bool doReload = false;
            string org = "org";
            string[] orgFiles = { "ttmo.ttm", "ttmo.xml", "ttmorep.css", "ttmoreptra.xml"};
            foreach(string orgFile in orgFiles)
            {
                string destination = String.Format(@"{0}\{1}", TTSystem.HomePath, orgFile);
                FileInfo ft = new FileInfo(destination);
                // Existing files are never replaced; only a missing one is taken from org, and its
                // source is deleted after copying.
                if (!ft.Exists)
                {
                    string copyfrom = String.Format(@"{0}\{1}\{2}", TTSystem.HomePath, org, orgFile);
                    FileInfo fo = new FileInfo(copyfrom);

                    if (fo.Exists)
                    {
                        try
                        {
                            File.Copy(copyfrom, destination, false);
                            File.Delete(copyfrom);
                            doReload = true;
                        }
                        catch (Exception error)
                        {
                            // A failure in Delete after a successful copy also lands here; the
                            // copied file stays, so the next start skips it.
                            TTSystem.InfoBoxOnlyOK(String.Format(Properties.Resources.strCopyOrgFileFailed, orgFile, error.Message));
                            return false;
                        }
                    }
                    else
                    {
                        TTSystem.InfoBoxOnlyOK(String.Format(Properties.Resources.strCopyOrgFileMissing, orgFile));
                        // Returning here skips removing the org directory, so files already moved
                        // this run stay in place and the rest remain in org for the next start.
                        return false;
                    }
                }
            }

            try
            {
                DirectoryInfo dif = new DirectoryInfo(Path.Combine(TTSystem.HomePath, org));
                // Runs even when nothing was copied and removes the org folder with any leftovers;
                // a missing folder throws into the ignored catch.
                dif.Delete(true);
            }
            catch (Exception )
            {
                // Don't care, just check our best to remove old directory
            }

            if (doReload)
            {
                try
                {
                    TTSystem.LoadSettings();
                }
                catch (Exception error)
                {
                    TTSystem.ShowException(error);
                    return false;
                }
            }
            return true;
        }
        
        # region RunProgram

        /// <summary>
        /// Static run method for the program.
        /// </summary>
        static private void RunProgram()
        {
            try
            {
                // Run blocks until the main form closes; settings are saved only on a normal
                // return, and exceptions other than OutOfMemoryException pass through.
                Application.Run(TTSystem.SetMainForm(new FormListTrans()));
                TTSystem.SaveSettings();
            }
            catch (OutOfMemoryException error)
            {
                TTSystem.ShowException(error);
            }
        }
        #endregion
    }
}
