// Stand-in for PerpetuumSoft.Reporting.View (SharpShooter Reports preview window): a plain window
// that shows a prepared report's text fields and each of its tables in a grid, with an export button.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.View
{
    public class PreviewForm : Form
    {
        private readonly ReportSlot slot;

        public PreviewForm(ReportSlot slot)
        {
            this.slot = slot;
            Text = "Перегляд звіту";
            Width = 900; Height = 600;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (slot != null && slot.RenderedDocument == null) slot.Prepare();
            RenderedReport rep = slot != null && slot.RenderedDocument != null ? slot.RenderedDocument.Rendered : null;
            if (rep != null && !string.IsNullOrEmpty(rep.Title)) Text = rep.Title;

            ToolStrip bar = new ToolStrip();
            ToolStripButton exportBtn = new ToolStripButton("Експорт...");
            exportBtn.Click += exportBtn_Click;
            ToolStripButton closeBtn = new ToolStripButton("Закрити");
            closeBtn.Click += delegate { Close(); };
            bar.Items.Add(exportBtn);
            bar.Items.Add(closeBtn);

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            if (rep != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in rep.Fields)
                    if (!string.IsNullOrEmpty(f.Value)) sb.AppendLine(f.Value);
                if (sb.Length > 0)
                {
                    TabPage page = new TabPage("Текст");
                    System.Windows.Forms.TextBox box = new System.Windows.Forms.TextBox();
                    box.Multiline = true; box.ReadOnly = true; box.ScrollBars = ScrollBars.Both; box.Dock = DockStyle.Fill;
                    box.Text = sb.ToString();
                    page.Controls.Add(box);
                    tabs.TabPages.Add(page);
                }
                foreach (DataTable t in rep.Tables)
                {
                    TabPage page = new TabPage(t.TableName);
                    DataGridView grid = new DataGridView();
                    grid.Dock = DockStyle.Fill;
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.AllowUserToDeleteRows = false;
                    grid.DataSource = t;
                    page.Controls.Add(grid);
                    tabs.TabPages.Add(page);
                }
            }
            Controls.Add(tabs);
            Controls.Add(bar);
        }

        private void exportBtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV (*.csv)|*.csv|Text (*.txt)|*.txt|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                TextWriterExport.Write(slot.RenderedDocument, dlg.FileName);
            }
        }
    }
}
