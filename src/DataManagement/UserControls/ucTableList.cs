/*
 * Shows the table names returned by GetAllTablesQuery as a checklist and reports which ones the
 * user has checked. SetMediator fills the list, so until it has bound one, SelectedTables returns
 * null; afterwards it returns the checked names, possibly none.
 */
using DataManagementApp.Database_Logic.Dto;
using DataManagementApp.Database_Logic.Queries;
using MediatR;
using RhoAppLayer;
using RhoWinGUI.UserControls;

namespace DataManagement.UserControls
{
    public class ucTableList : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer? components;
        private ucCheckList ucCheckList1;

        public List<string>? SelectedTables
        {
            get
            {
                // Null means no list has been bound yet; a bound source of another type gives an
                // empty list instead.
                if (ucCheckList1.DataSource is null)
                    return null;

                return (ucCheckList1.DataSource as List<SelectableSelectItem>)?
                    .Where(t => t.Selected)
                    .Select(t => t.Name)
                    .ToList() ?? new List<string>();
            }
        }

        public ucTableList()
        {
            InitializeComponent();
        }

        public async Task SetMediator(IMediator mediator)
        {
            // With no mediator nothing is configured or bound, so SelectedTables keeps returning
            // null.
            if (mediator is null)
                return;

            // These names must match the SelectableSelectItem properties Id, Name and Selected
            // that the checklist binds to.
            ucCheckList1.ValueMember = "Id";
            ucCheckList1.DisplayMember = "Name";
            ucCheckList1.CheckMember = "Selected";

            var response = await mediator.Send(new GetAllTablesQuery());

            // A missing response or missing data yields an empty list, so the checklist is still
            // bound and SelectedTables returns an empty list rather than null.
            var items = response?.Data?
                .Select(t => new SelectableSelectItem { Name = t, Selected = false })
                .ToList() ?? new List<SelectableSelectItem>();

            // Ids are numbered in query order from 1, e.g. three tables get Ids 1, 2 and 3.
            int increment = 1;
            items.ForEach(t => {
                t.Id = increment;
                increment++;
            });

            ucCheckList1.DataSource = items;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucCheckList1 = new ucCheckList();
            ((System.ComponentModel.ISupportInitialize)this.ucCheckList1).BeginInit();
            this.SuspendLayout();
            // 
            // ucCheckList1
            // 
            this.ucCheckList1.Appearance.Font = new Font("Tahoma", 9.5F, FontStyle.Regular, GraphicsUnit.Point);
            this.ucCheckList1.Appearance.Options.UseFont = true;
            this.ucCheckList1.CheckOnClick = true;
            this.ucCheckList1.Dock = DockStyle.Fill;
            this.ucCheckList1.Location = new Point(0, 0);
            this.ucCheckList1.Name = "ucCheckList1";
            this.ucCheckList1.Size = new Size(469, 563);
            this.ucCheckList1.TabIndex = 0;
            // 
            // ucTableList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucCheckList1);
            this.Name = "ucTableList";
            this.Size = new Size(469, 563);
            ((System.ComponentModel.ISupportInitialize)this.ucCheckList1).EndInit();
            this.ResumeLayout(false);
        }

        #region old
        public class TableDefinitionEx : TableDefinition
        {
            /// <summary>
            /// If the TableDefinition class is used as DataSource
            /// this Selected property represents the "CheckMember"
            /// </summary>
            public bool Selected { get; set; }


            /// <summary>
            /// Only TableAlias and Name are copied from td; Selected starts false.
            /// </summary>
            public TableDefinitionEx(TableDefinition td)
            {
                this.TableAlias = td.TableAlias;
                this.Name = td.Name;
            }
        } 
        #endregion
    }
}
