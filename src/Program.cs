using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace dummyReader
{
    public static class Program
    {
        /// <summary>
        /// The instances saved at the last exit, as a JSON list.
        /// </summary>
        public static readonly string InstancesFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "dummyReader", "instances.json");

        private static NotifyIcon notifyIcon;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run();
        }

        /// <summary>
        /// Opens a window for each saved instance, or one fresh window when none is saved, and
        /// the tray icon whose menu opens new instances and exits.
        /// </summary>
        public static void Start()
        {
            List<Instance> instances = null;

            if (File.Exists(InstancesFile))
            {
                instances = JsonConvert.DeserializeObject<List<Instance>>(File.ReadAllText(InstancesFile));
            }

            if (instances == null || instances.Count == 0)
            {
                NewInstance(null);
            }
            else
            {
                foreach (var instance in instances)
                {
                    NewInstance(instance);
                }
            }

            var menu = new ContextMenu();
            menu.MenuItems.Add("New Instance", (sender, e) => NewInstance(null));
            menu.MenuItems.Add("Exit", (sender, e) => Exit());

            notifyIcon = new NotifyIcon
            {
                Icon = (Icon)new ComponentResourceManager(typeof(FormMain)).GetObject("$this.Icon"),
                Text = "Bloomberg Reader",
                ContextMenu = menu,
                Visible = true
            };
        }

        /// <summary>
        /// Settings must be copied in before Show, because FormMain_Load pushes them into the
        /// controls.
        /// </summary>
        public static FormMain NewInstance(Instance instance)
        {
            var form = new FormMain();

            if (instance != null)
            {
                form.Settings(instance);
            }

            form.Show();
            return form;
        }

        /// <summary>
        /// Closes every window so that each adds its instance to Globals.instances, then saves
        /// them. Mono's Application.Exit does not raise FormClosed, so the forms are closed here.
        /// </summary>
        public static void Exit()
        {
            Globals.exit = true;

            foreach (var form in Application.OpenForms.OfType<FormMain>().ToList())
            {
                form.Close();
            }

            Directory.CreateDirectory(Path.GetDirectoryName(InstancesFile));
            File.WriteAllText(InstancesFile, JsonConvert.SerializeObject(Globals.instances, Formatting.Indented));

            notifyIcon.Visible = false;
            Application.Exit();
        }
    }
}
