using System.Windows.Forms;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    public class LoginTests
    {
        [Fact]
        public void CancelarPreguntaAntesDeCerrar()
        {
            Ayudante.Preparar();
            using (FormLogin login = new FormLogin())
            {
                Ayudante.Respuesta = DialogResult.No;
                login.cmdCancelar_Click(null, null);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Equal(IdomaSettings.Default.C1FormLogin_18 + "|" + IdomaSettings.Default.M1FormLogin_18, Ayudante.UltimoMensaje());
                Ayudante.Respuesta = DialogResult.Yes;
                login.cmdCancelar_Click(null, null);
                Assert.Equal(DialogResult.No, login.DialogResult);
            }
        }
    }
}
