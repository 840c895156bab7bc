' Builds a 640 by 480 form filled entirely by one docked grid control.
Imports System.Drawing
Imports System.Windows.Forms
Imports Syncfusion.Windows.Forms.Grid

Public Class $safeitemname$
    Inherits Form

    Private gridControl1 As GridControl

    Public Sub New()
        InitializeComponent()
    End Sub

    Private Sub InitializeComponent()
        Me.gridControl1 = New GridControl()
        Me.SuspendLayout()
        Me.gridControl1.Dock = DockStyle.Fill
        Me.gridControl1.Name = "gridControl1"
        Me.ClientSize = New Size(640, 480)
        Me.Controls.Add(Me.gridControl1)
        Me.Name = "$safeitemname$"
        Me.Text = "$safeitemname$"
        Me.ResumeLayout(False)
    End Sub
End Class
