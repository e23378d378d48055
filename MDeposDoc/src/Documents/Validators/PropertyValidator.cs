/*
 * Property validation through attributes. PropertyValidatorAttribute stores a validator type,
 * checked on construction, and on Validate it forwards the property and value to one shared
 * instance of that type. Instances are created lazily and cached in a static dictionary keyed by
 * type, so all attributes naming the same validator use one object. Validators report failures by
 * throwing, usually a PropertyValidationException whose message names the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MDeposDoc.Documents.Validators
{
    public class PropertyValidationException : Exception
    {
        static string formatMsg( PropertyInfo pi, string message )
        {
            // Uses the DisplayName attribute when present, otherwise the property name.
            var dname = ( pi.GetCustomAttributes( typeof( System.ComponentModel.DisplayNameAttribute ), true )?.FirstOrDefault( ) as System.ComponentModel.DisplayNameAttribute )?.DisplayName ?? pi.Name;
            return String.Format( "Ошибка при проверки значения поля \"{0}\": {1}", 
                dname, message );
        }

        public PropertyValidationException( PropertyInfo pi, String message ) : base( PropertyValidationException.formatMsg( pi, message ) )
        {
        }
    }

    public class PropertyValidator
    {
        public virtual void Validate( PropertyInfo pi, Object value )
        {
        }
    }
    public class PropertyValidatorAttribute : Attribute
    {
        static Dictionary<Type, Object> validators = new Dictionary<Type, object>( );
        public PropertyValidatorAttribute( Type validatorType )
        {
            // IsSubclassOf is false for PropertyValidator itself, so only derived types are
            // accepted.
            if (!validatorType.IsSubclassOf(typeof(PropertyValidator)))
                throw new Exception( "Invalid validator attribute value" );
            this.validatorType = validatorType;
        }
        public void Validate( PropertyInfo pi, Object value )
        {
            PropertyValidator validator;
            if ( !PropertyValidatorAttribute.validators.TryGetValue( this.validatorType, out var o ) )
            {
                // Activator needs a public parameterless constructor on the validator type.
                validator = Activator.CreateInstance( this.validatorType ) as PropertyValidator;
                PropertyValidatorAttribute.validators.Add( this.validatorType, validator );
            }
            else
                validator = ( PropertyValidator )o;
            validator?.Validate( pi, value );
        }
        readonly Type validatorType;
    }


    public class PropertyValidatorSecId : PropertyValidator
    {
        /// <summary>
        /// The pattern allows letters, digits, underscore and hyphen, with zero or more characters,
        /// so an empty code passes.
        /// </summary>
        System.Text.RegularExpressions.Regex regexSecId=new System.Text.RegularExpressions.Regex("^[A-Za-z\\d_-]*$", System.Text.RegularExpressions.RegexOptions.Compiled);

        public override void Validate( PropertyInfo pi, object value )
        {
            // Null or non-string values throw a plain Exception without the field name.
            if (!(value is string))
                throw new Exception( "Код инструмента должен быть строкой" );
            var secId = ( String )value;
            // For example, "ABC-12" passes both checks, and "AB C" fails the pattern on the space.
            if (secId.Length > 12)
                throw new PropertyValidationException( pi, String.Format( "Длина кода инструмента не может быть больше 12 символов ({0})", secId ) );

            if (!this.regexSecId.IsMatch(secId))
                throw new PropertyValidationException( pi, String.Format("Код инструмента содержит недопустимые символы {0}", secId ) );

        }
    }
}
