/*
 * Validation attribute that fails only when the value is null, reporting the message passed to the
 * constructor; any non-null value, including empty strings and zero, passes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CyneRex.ZennoBox.Api.Validation.Attributes;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public class NotNullAttribute : ValidationAttribute
{
    public NotNullAttribute(string errorMessage)
    {
        this.ErrorMessage = errorMessage;
    }

    public override bool IsValid(object? value) => value != null;

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (!IsValid(value))
            return new ValidationResult(this.ErrorMessage);

        return ValidationResult.Success;
    }
}
