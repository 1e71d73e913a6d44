/*
 * Status values whose Description attribute holds a hex color code; numbers are explicit, and the
 * last jumps to 999.
 */
using System.ComponentModel;
using System.Web;

namespace CORE.BackOffice.UI.Models
{
    public enum CoresConsultasStatusEnum
    {
        [Description("#CCCCCC")]
        Pendente = 1,
        [Description("#00E461")]
        Confirmado = 2,
        [Description("#BB0000")]
        Cancelado = 3,
        [Description("#FF8C00")]
        ConfirmadoTelemedicia = 999,
    }
}
