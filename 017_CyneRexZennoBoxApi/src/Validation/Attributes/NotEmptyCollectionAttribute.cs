/*
 * Validation attribute that passes only a non-empty enumerable: null values, non-enumerable values
 * and empty collections all fail with the message given to the constructor.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace CyneRex.ZennoBox.Api.Validation.Attributes;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public class NotEmptyCollectionAttribute : ValidationAttribute
{
    public NotEmptyCollectionAttribute(string errorMessage)
    {
        this.ErrorMessage = errorMessage;
    }

    public override bool IsValid(object? value)
    {
        if (value is IEnumerable enumerable)
        {
            // Copies every element just to count them, so a lazy sequence is fully enumerated, and
            // a string such as "a" passes as a one-character sequence.
            var hasAny = enumerable.Cast<object?>().ToArray().Length != 0;
            if (hasAny) return true;
        }

        return false;

    }

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (!IsValid(value))
            return new ValidationResult(this.ErrorMessage);

        return ValidationResult.Success;
    }
}
