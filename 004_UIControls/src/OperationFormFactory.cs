/*
 * Creates the progress form for an operation by reflection. The operation's appearance option
 * supplies a form type, and the constructor of that type that accepts the operation's own class,
 * or failing that one of its base classes, is invoked. Any missing piece returns null.
 */
using System;
using Engine.Operations;
using UIControls.Operation.Options;
using UIControls.OperationUI;
using System.Reflection;

namespace UIControls
{
    public static class OperationFormFactory
    {
        public static OperationProgressFormBase GetFormForOperation(OperationBase operation)
        {
            if (operation == null) return null;


            OperationAppearanceBase appearance = operation.Options.Get<OperationAppearanceBase>();
            if (appearance == null) return null;
            Type type = appearance.GetFormType(operation);
            if (type == null) return null;
            if (!typeof(OperationProgressFormBase).IsAssignableFrom(type)) return null;


            ConstructorInfo cInfo = null;
            Type operationType = operation.GetType();
            // Walks from the runtime type toward object, so a form whose constructor takes
            // MultiTargetOperationBase serves every class derived from it. The most derived match
            // wins.
            while (cInfo == null && operationType != null)
            {
                cInfo = type.GetConstructor(new Type[] { operationType });
                if (cInfo == null) operationType = operationType.BaseType;
            }

            if (cInfo != null)  
                return cInfo.Invoke(new object[] { operation }) as OperationProgressFormBase; 
           return null; 
        }
    }
}
