// Stand-in for PerpetuumSoft.Reporting.Components (SharpShooter Reports): the report manager, its
// report slots and data-source list. Constructors only store values and never throw, because the
// designer code of the base forms creates these components for every window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting
{
    internal static class NamespaceHolder { }
}

namespace PerpetuumSoft.Reporting.Components
{
    /// <summary>Named data sources bound to a report (a DataSet, DataTable, list or plain object each).</summary>
    public class ObjectPointerCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        public ObjectPointerCollection() { }

        public ObjectPointerCollection(string[] names, object[] objs)
        {
            if (names == null) return;
            for (int i = 0; i < names.Length; i++)
                items.Add(new KeyValuePair<string, object>(names[i], objs != null && i < objs.Length ? objs[i] : null));
        }

        public void Add(string name, object obj)
        {
            items.Add(new KeyValuePair<string, object>(name, obj));
        }

        public int Count { get { return items.Count; } }

        /// <summary>The object bound under this name (case-insensitive; the last one bound wins), or null.</summary>
        public object this[string name]
        {
            get
            {
                for (int i = items.Count - 1; i >= 0; i--)
                    if (string.Equals(items[i].Key, name, StringComparison.OrdinalIgnoreCase)) return items[i].Value;
                return null;
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ReportSlotCollection : IEnumerable<ReportSlot>
    {
        private readonly ReportManager owner;
        private readonly List<ReportSlot> slots = new List<ReportSlot>();
        internal ReportSlotCollection(ReportManager owner) { this.owner = owner; }

        public void Add(ReportSlot slot)
        {
            if (slot == null) return;
            slot.Manager = owner;
            slots.Add(slot);
        }

        public void AddRange(ReportSlot[] newSlots)
        {
            if (newSlots == null) return;
            foreach (ReportSlot s in newSlots) Add(s);
        }

        public ReportSlot this[int index] { get { return slots[index]; } }
        public int Count { get { return slots.Count; } }

        public IEnumerator<ReportSlot> GetEnumerator() { return slots.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return slots.GetEnumerator(); }
    }

    public class ReportManager : Component
    {
        private ObjectPointerCollection dataSources = new ObjectPointerCollection();
        private readonly ReportSlotCollection reports;

        public ReportManager() { reports = new ReportSlotCollection(this); }

        public ReportManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public ObjectPointerCollection DataSources
        {
            get { return dataSources; }
            set { dataSources = value ?? new ObjectPointerCollection(); }
        }

        public ReportSlotCollection Reports { get { return reports; } }

        /// <summary>Licence key of the original engine; the stand-in ignores it.</summary>
        public string StringRegKey { get; set; }
        public Form OwnerForm { get; set; }
        public Type ReportScriptType { get; set; }
    }

    public class ReportSlot : Component
    {
        // The thread that created the slot (the window's); RenderCompleted is raised there.
        private readonly System.Threading.SynchronizationContext createdOn = System.Threading.SynchronizationContext.Current;

        public string ReportName { get; set; }
        public object StyleSheet { get; set; }
        public Type ReportScriptType { get; set; }
        /// <summary>The template; null means a plain document built from the bound data sources.</summary>
        public Document Document { get; set; }
        /// <summary>The result of the last Prepare (what the preview shows and an export writes).</summary>
        public Document RenderedDocument { get; private set; }
        public ReportManager Manager { get; internal set; }

        public event EventHandler RenderCompleted;

        public virtual Document LoadReport() { return null; }

        public virtual void SaveReport(Document document) { Document = document; }

        /// <summary>Builds the rendered document from the template and the manager's data sources, then raises RenderCompleted.</summary>
        public void Prepare()
        {
            string title = !string.IsNullOrEmpty(ReportName) ? ReportName : DisplayName();
            RenderedDocument = Rendering.Renderer.Render(Document, Manager != null ? Manager.DataSources : new ObjectPointerCollection(), title);
            EventHandler h = RenderCompleted;
            if (h == null) return;
            if (createdOn != null && System.Threading.SynchronizationContext.Current != createdOn)
                createdOn.Send(delegate { h(this, EventArgs.Empty); }, null);
            else
                h(this, EventArgs.Empty);
        }

        internal virtual string DisplayName() { return "Report"; }
    }

    public class FileReportSlot : ReportSlot
    {
        // Templates saved in this run (DefaultPrintReport saves one and shows it right away).
        private static readonly Dictionary<string, Document> saved = new Dictionary<string, Document>(StringComparer.OrdinalIgnoreCase);

        public FileReportSlot() { }

        public FileReportSlot(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public string FilePath { get; set; }

        /// <summary>The template saved under FilePath in this run, if any; otherwise null (the .rst
        /// templates of the original engine are not read: a plain document is built from the data).</summary>
        public override Document LoadReport()
        {
            Document doc;
            if (FilePath != null && saved.TryGetValue(Norm(FilePath), out doc)) return doc;
            return null;
        }

        public override void SaveReport(Document document)
        {
            base.SaveReport(document);
            if (FilePath != null) saved[Norm(FilePath)] = document;
        }

        internal override string DisplayName()
        {
            return string.IsNullOrEmpty(FilePath) ? base.DisplayName() : Path.GetFileNameWithoutExtension(FilePath.Replace('\\', '/'));
        }

        private static string Norm(string p) { return p.Replace('\\', '/'); }
    }
}
