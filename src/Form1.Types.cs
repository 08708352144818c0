/*
 * Declares the nested types that Form1 shares across its partial files: enums that name grid
 * columns, profile and status flags and menu or filter choices, and small structs that pair a host
 * name or grid row with a text key. It also keeps one static reference to the application settings
 * object. No logic runs here; the values matter only through the order in which members are
 * declared.
 */
using Microsoft.Win32.TaskScheduler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so every Form1 instance uses the one Settings object this field points to. It is
        /// assigned once, when the class is first initialized.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>
        /// Members number from 0 in declared order, so ImportedPb is 0 and Remark is 9. Inserting
        /// or reordering a member shifts every later value.
        /// </summary>
        private enum ColumnEnum
        {
            ImportedPb,
            checkPb,
            EnablePb,
            UrlTb,
            Profile1Tb,
            Profile2Tb,
            Profile3Tb,
            Profile4Tb,
            Profile5Tb,
            Remark
        }

        private enum CopyHostEnum
        {
            Space,
            Comma,
            List
        }

        private enum DnsInfoEnum
        {
            DomainOnly,
            Default,
            SortByLevel,
            SortByDomain
        }

        private struct DnsInfoStruct
        {
            public string hostName;
            public string sortText;
        }

        private enum EnableDisableEnum
        {
            Enable,
            Disable
        }

        /// <summary>
        /// The five profile flags come first, so their values 0 to 4 line up with ProfileEnum. The
        /// status flags follow at 5, 6 and 7.
        /// </summary>
        private enum FlagEnum
        {
            Profile1, //0
            Profile2,
            Profile3,
            Profile4,
            Profile5, //4

            Enabled, //5
            Deleted, //6
            Imported //7
        }

        private enum IgnoreEnum
        {
            DnsMenu,
            DataMenu,
            DnsInfoMenu
        }

        private enum ImportEnum
        {
            Wub,
            Hosts
        }

        /// <summary>
        /// Profiles is a reference array, so copying this struct copies only the reference. Both
        /// copies then share the same bool values.
        /// </summary>
        private struct ItemStruct
        {
            public string Url;
            public string Remark;
            public bool[] Profiles;
            public bool Enabled;
            public bool Imported;
            public bool Deleted;
        }

        private enum LevelEnum
        {
            All,
            Level1,
            Level2,
            Level3
        }

        /// <summary>
        /// This is the only nested type declared public.
        /// </summary>
        public enum PermissionEnum
        {
            Auto,
            Writable,
            ReadOnly
        }

        private enum ProfileEnum
        {
            Profile1,
            Profile2,
            Profile3,
            Profile4,
            Profile5
        }

        private enum RowMenuEnum
        {
            Delete,
            Restore,
            ViewOriginal
        }

        private enum SearchEnum
        {
            Url,
            Remark,
            UrlRemark
        }

        private enum SelectEnum
        {
            All,
            None,
            Invert,
            Enabled,
            Disabled
        }

        private enum SelectImportedEnum
        {
            All,
            Approved,
            Rejected,
            Unique
        }

        private enum ShowEnum
        {
            All,
            Enabled,
            Disabled,
            Selected,
            Changed,
            Invert,
            Duplicate,
            ImportedAll,
            ImportedApproved,
            ImportedRejected
        }

        private enum SortEnum
        {
            Default,
            Normalized,
            Domain,
            SubdomainLevel,
            Remark,
            Profiles
        }

        /// <summary>
        /// Pairs a grid row with the text used as its sort key.
        /// </summary>
        private struct SortStruct
        {
            public string sortText;
            public DataGridViewRow Row;
        }
    }
}
