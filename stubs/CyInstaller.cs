// Plain stand-ins for the installer framework (Core, Gui) and the kit database (CyKitDb).
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Cypress.CyInstaller.Core
{
    public enum CyInstallerMode { WIZARD, SILENT }

    public static class CyInstallerCommonData
    {
        public static string ProductID;
    }

    public class CyInstallerUtils
    {
        static readonly CyInstallerUtils utils = new CyInstallerUtils();
        FileStream lockFile;

        public static CyInstallerUtils GetUtils() { return utils; }

        // Throws while another copy holds the lock.
        public void CheckIfSingleInstance(bool unused)
        {
            lockFile = File.Open(Path.Combine(Path.GetTempPath(), AppDomain.CurrentDomain.FriendlyName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            lockFile.Lock(0, 1);
        }

        public void UpdateDataFormat() { }

        public void UpdatePrerequisiteFormat(string prerequisiteID) { }
    }

    public class CyInstallerCore
    {
        public readonly int ProductID;
        public readonly CyInstallerMode ExecutionMode;

        public CyInstallerCore(string[] commandLine, int productID)
        {
            ProductID = productID;
            ExecutionMode = Array.IndexOf(commandLine, "/silent") >= 0 ? CyInstallerMode.SILENT : CyInstallerMode.WIZARD;
        }

        public void PerformSilentOp()
        {
            Console.WriteLine("Installed product " + ProductID);
        }
    }
}

namespace Cypress.CyInstaller.Gui
{
    public class CyInstallerWizard : Form
    {
        public int ExitCode;

        public CyInstallerWizard(Core.CyInstallerCore core)
        {
            Text = "Install product " + core.ProductID;
        }
    }
}

namespace cykitcustomizer
{
    public class CyKitDb
    {
        public string ProductID = ConfigurationManager.AppSettings["ProductID"];
        public string PrerequisiteID = ConfigurationManager.AppSettings["PrerequisiteID"];
    }
}
