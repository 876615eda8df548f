namespace DataManagement.UserControls
{
    partial class ucDbQueryLayout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            diagramControl = new DevExpress.XtraDiagram.DiagramControl();
            diagramDataBindingController1 = new DevExpress.XtraDiagram.DiagramDataBindingController(components);
            ((System.ComponentModel.ISupportInitialize)diagramControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diagramDataBindingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diagramDataBindingController1.TemplateDiagram).BeginInit();
            SuspendLayout();
            // 
            // diagramControl
            // 
            diagramControl.Location = new System.Drawing.Point(32, 94);
            diagramControl.Name = "diagramControl";
            diagramControl.OptionsBehavior.PointerToolDragMode = DevExpress.Diagram.Core.PointerToolDragMode.RectangleSelection;
            diagramControl.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] { "BasicShapes", "BasicFlowchartShapes" });
            diagramControl.OptionsProtection.AllowCollapseContainers = true;
            diagramControl.OptionsProtection.IsReadOnly = true;
            diagramControl.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            diagramControl.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            diagramControl.OptionsView.PropertiesPanelVisibility = DevExpress.Diagram.Core.PropertiesPanelVisibility.Closed;
            diagramControl.OptionsView.ShowGrid = false;
            diagramControl.OptionsView.ShowPageBreaks = false;
            diagramControl.OptionsView.ShowRulers = false;
            diagramControl.OptionsView.ToolboxVisibility = DevExpress.Diagram.Core.ToolboxVisibility.Closed;
            diagramControl.Size = new System.Drawing.Size(794, 441);
            diagramControl.TabIndex = 0;
            diagramControl.Text = "diagramControl1";
            // 
            // diagramDataBindingController1
            // 
            diagramDataBindingController1.ConnectorsSource = null;
            diagramDataBindingController1.Diagram = diagramControl;
            diagramDataBindingController1.TemplateDiagram.Location = new System.Drawing.Point(0, 0);
            diagramDataBindingController1.TemplateDiagram.Name = "";
            diagramDataBindingController1.TemplateDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] { "TemplateDesigner", "BasicShapes" });
            diagramDataBindingController1.TemplateDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            diagramDataBindingController1.TemplateDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            diagramDataBindingController1.TemplateDiagram.OptionsView.ShowPageBreaks = false;
            diagramDataBindingController1.TemplateDiagram.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.Linear;
            diagramDataBindingController1.TemplateDiagram.TabIndex = 0;
            // 
            // ucDbQueryLayout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(diagramControl);
            Name = "ucDbQueryLayout";
            Size = new System.Drawing.Size(815, 650);
            ((System.ComponentModel.ISupportInitialize)diagramControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)diagramDataBindingController1.TemplateDiagram).EndInit();
            ((System.ComponentModel.ISupportInitialize)diagramDataBindingController1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraDiagram.DiagramControl diagramControl;
        private DevExpress.XtraDiagram.DiagramDataBindingController diagramDataBindingController1;
    }
}
