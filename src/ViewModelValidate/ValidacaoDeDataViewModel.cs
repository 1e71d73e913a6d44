/*
 * Static date check that returns a ValidationResult and rejects a date later than now.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModelValidate
{
    public class ValidacaoDeDataViewModel
    {
        public static ValidationResult ValidarData(DateTime? DataNascimento, ValidationContext validationContext)
        {
            // A null date passes.
            if (DataNascimento.HasValue)
            {
                // The comparison uses DateTime.Now, so a time later today also fails.
                if (DataNascimento > DateTime.Now)
                {
                    // The error is always attached to DataNascimento.
                    return new ValidationResult("A data deve ser menor que a data atual", new[] { "DataNascimento" });
                }
            }
            return ValidationResult.Success;
        }
    }
}
