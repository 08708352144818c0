using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using urlblocker.Properties;
using Xunit;

// The forms share one Settings object and one message loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace urlblocker.Tests
{
    /// <summary>
    /// Shared steps of the tests: fresh settings, the main window started as Program starts it,
    /// private members, menu clicks and answers to modal dialogs.
    /// </summary>
    static class TestUtil
    {
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static Settings Saved => Settings.Default;

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ubtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Every setting back to its default, the terms accepted and the hosts file in a folder of
        /// its own (returned).
        /// </summary>
        public static string ResetSettings()
        {
            Saved.Reset();
            Saved.accept = true;
            Saved.hostsLocationDefault = false;
            Saved.hostsLocationPath = NewFolder();
            Saved.Save();
            return Saved.hostsLocationPath;
        }

        /// <summary>Starts Form1 as Program does, after the terms were accepted.</summary>
        public static Form1 StartForm1(bool reset = true)
        {
            if (reset)
            {
                ResetSettings();
            }
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes a form without its closing questions.</summary>
        public static void Stop(Form form)
        {
            form.Dispose();
            Application.DoEvents();
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(all).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)Field(target, field).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string field, object value)
        {
            Field(target, field).SetValue(target is Type ? null : target, value);
        }

        /// <summary>The field, private ones of base classes included.</summary>
        static FieldInfo Field(object target, string field)
        {
            for (Type type = target as Type ?? target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, all);
                if (info != null)
                {
                    return info;
                }
            }
            throw new MissingFieldException(field);
        }

        public static DataGridView Grid(Form1 form) => Get<DataGridView>(form, "dataGridView1");

        /// <summary>
        /// Clicks a menu item as the user does: each drop-down on the way is opened first, so its
        /// Opening handlers run, then the item is clicked.
        /// </summary>
        public static void Click(Form form, string itemField)
        {
            ToolStripItem item = Get<ToolStripItem>(form, itemField);
            var owners = new List<ToolStripDropDownItem>();
            for (ToolStripItem owner = item.OwnerItem; owner != null; owner = owner.OwnerItem)
            {
                owners.Insert(0, (ToolStripDropDownItem)owner);
            }
            foreach (ToolStripDropDownItem owner in owners)
            {
                owner.ShowDropDown();
            }
            item.PerformClick();
            foreach (ToolStripDropDownItem owner in owners)
            {
                owner.HideDropDown();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs answer once on each form of type T that opens (a modal dialog) while the returned
        /// object is not disposed.
        /// </summary>
        public static IDisposable Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            var answered = new HashSet<T>();
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !answered.Contains(f) && (which == null || which(f)));
                if (form != null)
                {
                    answered.Add(form);
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next open or save file dialog with this path.</summary>
        public static IDisposable AnswerFile(string path)
        {
            return Answer<Form>(form =>
            {
                FileDialog dialog = Get<FileDialog>(form, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            }, form => form.GetType().Name == "DialogForm");
        }
    }
}
