/*
 * Binds decimals with the current culture's number format and records a format failure in
 * ModelState instead of throwing.
 */
using System;
using System.Web.Mvc;
using System.Globalization;

namespace CORE.BackOffice.UI
{
    public class DecimalModelBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var valueResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            var modelState = new ModelState { Value = valueResult };
            object actualValue = null;
            try
            {
                // When the field is absent, AttemptedValue is null and Convert.ToDecimal returns
                // 0, so the model gets 0 rather than null.
                actualValue = Convert.ToDecimal(valueResult?.AttemptedValue, CultureInfo.CurrentCulture);
            }
            catch (FormatException e)
            {
                modelState.Errors.Add(e);
            }

            // The ModelState entry is added on success too, so the attempted value stays available
            // to the view.
            bindingContext.ModelState.Add(bindingContext.ModelName, modelState);
            return actualValue;
        }

    }
}
