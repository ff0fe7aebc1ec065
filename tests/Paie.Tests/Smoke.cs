using Xunit;
public class Smoke { [Fact] public void Opens() { var f = new CIMR_EDI_Générateur.Form1(); f.Show(); Assert.True(f.Visible); f.Close(); } }
