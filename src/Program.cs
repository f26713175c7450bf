/*
 * Entry point of the installer: it sets the product ID, loads the kit database, updates data and
 * prerequisite formats, builds the installer core from the command line, then runs either a silent
 * operation or the wizard. Any exception ends the process with exit code 1.
 */
using System;
using System.Windows.Forms;

namespace PDL304Installer
{
    static class Program
    {
        [STAThread]
        static private void Main(String[] commandLine)
        {
            try
            {                               
                Cypress.CyInstaller.Core.CyInstallerUtils.GetUtils().CheckIfSingleInstance(false);
                Cypress.CyInstaller.Core.CyInstallerCommonData.ProductID = "304";
                // The database supplies the prerequisite ID and the product ID; a non-numeric
                // product ID makes int.Parse throw, which exits with 1.
                cykitcustomizer.CyKitDb objCyKitCustomizerDB = new cykitcustomizer.CyKitDb();              
                Cypress.CyInstaller.Core.CyInstallerUtils.GetUtils().UpdateDataFormat();
                Cypress.CyInstaller.Core.CyInstallerUtils.GetUtils().UpdatePrerequisiteFormat(objCyKitCustomizerDB.PrerequisiteID);
                Cypress.CyInstaller.Core.CyInstallerCore core = new Cypress.CyInstaller.Core.CyInstallerCore(commandLine, int.Parse(objCyKitCustomizerDB.ProductID));
            
                if (core.ExecutionMode == Cypress.CyInstaller.Core.CyInstallerMode.SILENT)
                {
                    core.PerformSilentOp();
                }
                else
                {
                    Application.EnableVisualStyles();
                    Cypress.CyInstaller.Gui.CyInstallerWizard ui = new Cypress.CyInstaller.Gui.CyInstallerWizard(core);
                    Application.Run(ui);

                    // Runs once the wizard form closes, so the process exit code is the wizard's
                    // own.
                    Environment.Exit(ui.ExitCode);
                }
            }
            catch (Exception)
            {
                Environment.Exit(1);
            }
        }
    }
}
