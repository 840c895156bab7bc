' Builds a 640 by 480 form filled entirely by one docked chart control.
Imports System.Drawing
Imports System.Windows.Forms
Imports Syncfusion.Windows.Forms.Chart

Public Class $safeitemname$
    Inherits Form

    Private chartControl1 As ChartControl

    Public Sub New()
        InitializeComponent()
    End Sub

    Private Sub InitializeComponent()
        Me.chartControl1 = New ChartControl()
        Me.SuspendLayout()
        Me.chartControl1.Dock = DockStyle.Fill
        Me.chartControl1.Name = "chartControl1"
        Me.ClientSize = New Size(640, 480)
        Me.Controls.Add(Me.chartControl1)
        Me.Name = "$safeitemname$"
        Me.Text = "$safeitemname$"
        Me.ResumeLayout(False)
    End Sub
End Class
