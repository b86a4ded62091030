using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using GlobalLibrary;

using HelperLibrary;

namespace EIOBoardLibrary
{
    /// <summary>
    /// An item of the board's toolbar, read from ToolStripItems.xml beside the program. The handlers
    /// of OnInit give it its controls; the board window puts them in place.
    /// </summary>
    public class ToolStripItemClass
    {
        private static List<ToolStripItemClass> items = new List<ToolStripItemClass>();

        public static event EventHandler<EventArgs<ToolStripItemClass>> OnInit;
        public static event EventHandler<EventArgs<ToolStripItemClass>> OnRefresh;

        [XmlAttribute]
        public ToolStripItemType Type { get; set; }
        [XmlAttribute]
        public string Text { get; set; }
        [XmlAttribute]
        public bool ShowInToolBar { get; set; }
        [XmlAttribute]
        public bool ShowInMainMenu { get; set; }
        [XmlAttribute]
        public bool HasChildren { get; set; }

        [XmlIgnore]
        public ToolStripControlAppItem ToolStripButton { get; set; }
        [XmlIgnore]
        public ToolStripControlAppItem ToolStripMoreMenuItem { get; set; }
        [XmlIgnore]
        public ToolStripControlAppItem ToolStripMainMenuItem { get; set; }

        public static List<ToolStripItemClass> Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// With reload, reads the items anew from the data file and raises OnInit for each. Then
        /// gives every item's controls its text and raises OnRefresh for it.
        /// </summary>
        public static void RefreshList(bool reload)
        {
            if (reload)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<ToolStripItemClass>), new XmlRootAttribute("ToolStripItems"));
                using (FileStream stream = File.OpenRead(Path.Combine(EIOBoardData.DASettings.EBBoardTargetDir, "ToolStripItems.xml")))
                {
                    items = (List<ToolStripItemClass>)serializer.Deserialize(stream);
                }
                foreach (ToolStripItemClass item in items)
                {
                    if (OnInit != null)
                    {
                        OnInit(null, new EventArgs<ToolStripItemClass>(item));
                    }
                }
            }
            foreach (ToolStripItemClass item in items)
            {
                foreach (ToolStripControlAppItem control in new ToolStripControlAppItem[] { item.ToolStripButton, item.ToolStripMoreMenuItem, item.ToolStripMainMenuItem })
                {
                    if (control != null)
                    {
                        ((ToolStripItem)control.Control).Text = item.Text;
                    }
                }
                if (OnRefresh != null)
                {
                    OnRefresh(null, new EventArgs<ToolStripItemClass>(item));
                }
            }
        }
    }
}
