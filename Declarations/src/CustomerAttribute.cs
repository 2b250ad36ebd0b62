/*
 * Marks a class or struct with a customer, repeatable for several customers, and keeps the given
 * CustomerId in a private field.
 */
using System;
using Declarations;

namespace Declarations
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public class CustomerAttribute : System.Attribute
    {
        CustomerId customerId;

        public CustomerAttribute(CustomerId customerId)
        {
            this.customerId = customerId;
        }
    }
}
