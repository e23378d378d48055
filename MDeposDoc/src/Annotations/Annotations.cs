using System;

// ReSharper disable once CheckNamespace
namespace MDeposDoc.Annotations {
#pragma warning disable 1591

    public enum AssertionConditionType {
        IS_TRUE,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL
    }



    /// <summary>
    /// Flags values; UpdatedContent includes ModifyExistingContent, so testing for it also matches
    /// that bit.
    /// </summary>
    [Flags]
    public enum CollectionAccessType {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = ModifyExistingContent | 4
    }



    /// <summary>
    /// Specify the details of implicitly used symbol.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags {
        /// <summary>
        /// Default combines access, assignment and fixed-signature instantiation, values 1, 2 and
        /// 4, giving 7.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Only entity marked with attribute considered used
        /// </summary>
        Access = 1,
        /// <summary>
        /// Indicates an implicit assignment to a member
        /// </summary>
        Assign = 2,
        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        /// Indicates implicit instantiation of a type
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Specify what is considered to be used implicitly.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags {
        /// <summary>
        /// Default equals Itself, value 1; WithMembers is 1 | 2, giving 3.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// Members of entity marked with attribute are considered used
        /// </summary>
        Members = 2,
        /// <summary>
        /// Entity marked with attribute and all its members considered used
        /// </summary>
        WithMembers = Itself | Members,
        /// <summary>
        /// Entity marked with attribute considered used
        /// </summary>
        Itself = 1
    }

    /// <summary>
    /// Marks the method that raises PropertyChanged for the property named by its argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute {
    }

}
