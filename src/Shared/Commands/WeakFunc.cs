using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.Tracing;
using System.Reflection;


namespace PelraTo.Shared.Commands
{
    /// <summary>
    /// Stores a Func in a WeakReference.
    /// <para>This allow storing Func&lt;T, TResult&gt; delegates in a weak manner.</para>
    /// </summary>
    /// <typeparam name="T">The type of the function's parameter.</typeparam>
    /// <typeparam name="TResult">The type of the function's return value.</typeparam>
    public class WeakFunc<T, TResult>
    {
        /// <summary>
        /// Gets or sets the MethodInfo corresponding to this WeakFunc's
        /// method passed in the constructor.
        /// </summary>
        protected System.Reflection.MethodInfo Method { get; set; }

        /// <summary>
        /// Gets the name of the method that this WeakFunc represents.
        /// </summary>
        public virtual string MethodName
        {
            get
            {
                return Method.Name;
            }
        }

        /// <summary>
        /// Get or sets a WeakReference to this WeakFunc's action's target (owner).
        /// </summary>
        /// <remarks>
        /// This is not necessarily the same as
        /// <see cref="FuncTarget" />, for example if the 
        /// method is anonymous.
        /// </remarks>
        protected System.WeakReference FuncReference { get; set; }

        /// <summary>
        /// Gets or sets a WeakReference to the owner of this WeakFunc's
        /// method.
        /// </summary>
        protected System.WeakReference TargetReference { get; set; }

        /// <summary>
        /// Gets a value indicating whether this WeakFunc's owner is still alive, or not.
        /// </summary>
        public virtual bool IsAlive
        {
            get
            {
                // The owner must still be alive, unless the method is static. Without a
                // FuncReference, the method itself must also still be set.
                if (TargetReference == null)
                {
                    return false;
                }

                if (TargetReference.IsAlive || (Method != null && Method.IsStatic))
                {
                    if (FuncReference == null)
                    {
                        return Method != null;
                    }
                    else
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the Func's owner. This object is stored as a 
        /// <see cref="System.WeakReference" />.
        /// </summary>
        public object Target
        {
            get
            {
                if (TargetReference == null)
                {
                    return null;
                }

                return TargetReference.Target;
            }
        }

        /// <summary>
        /// Gets the target of the Func, or null if it was collected
        /// by the Garbage Collector already.
        /// </summary>
        protected object FuncTarget
        {
            get
            {
                if (FuncReference == null)
                {
                    return null;
                }

                return FuncReference.Target;
            }
        }

        /// <summary>
        /// Initializes an empty instance of the WeakFunc class.
        /// </summary>
        protected WeakFunc()
        {
        }

        /// <summary>
        /// Initializes a new instance of the WeakFunc class.
        /// </summary>
        /// <param name="func">The Func that will be associated to this instance.</param>
        public WeakFunc(System.Func<T, TResult> func)
            : this(func == null ? null : func.Target, func)
        {
        }

        /// <summary>
        /// Initializes a new instance of the WeakFunc class.
        /// </summary>
        /// <param name="target">The Func's owner.</param>
        /// <param name="func">The Func that will be associated to this instance.</param>
        public WeakFunc(object target, System.Func<T, TResult> func)
        {
            // The func must not be null; the one-argument constructor passes a null func through
            // to here.
            Method = func.Method;

            TargetReference = new WeakReference(target);

            // A static method leaves FuncReference null, and Execute then invokes it without a
            // target.
            if (!func.Method.IsStatic)
            {
                // The delegate's own target is held weakly as well. For a lambda it is the closure
                // object, which can differ from the owner passed in as target.
                FuncReference = new WeakReference(func.Target);
            }
        }

        /// <summary>
        /// Executes the Func. This only happens if the Func's owner
        /// is still alive.
        /// </summary>
        /// <param name="arg">A function parameter, which will be passed to the Func.</param>
        /// <returns>The result of the Func stored as Func.</returns>
        public TResult Execute(T arg)
        {
            // Copying the target to a local keeps it strongly referenced, so it cannot be
            // collected between the checks below and Invoke.
            var funcTarget = FuncTarget;

            if (IsAlive)
            {
                if (Method != null && (FuncReference != null) && (funcTarget != null))
                {
                    // Calling through reflection avoids holding the delegate, which would keep its
                    // target alive. Exceptions thrown by the method arrive wrapped in
                    // TargetInvocationException.
                    return (TResult)Method.Invoke(funcTarget, new object[] { arg });
                }

                if (Method != null && Method.IsStatic)
                {
                    return (TResult)Method.Invoke(null, new object[] { arg });
                }
            }

            // This is also returned when the owner was collected or MarkForDeletion ran, so
            // callers cannot tell it apart from a real default result.
            return default(TResult);
        }

        /// <summary>
        /// Sets all references to null.
        /// </summary>
        public void MarkForDeletion()
        {
            // Afterwards IsAlive is false and Execute returns default. MethodName must not be read
            // after this, since Method is null.
            TargetReference = null;
            FuncReference = null;
            Method = null;
        }
    }
}
