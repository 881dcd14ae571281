using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Modelling;

namespace BriviNex.EasyOpc.UA.DataAccess.Extensions
{
    /// <summary>
    /// <b>UAModelClient</b> Extension Methods.
    /// </summary>
    public static class UAModelClientExtension
    {
        /// <summary>
        /// Gets analog item node of specified name.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UAAnalogItemNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UAAnalogItemNode<TValue, TValue> GetAnalogItemNode<TValue>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Code Contracts checks these preconditions in order, so a null argument always
            // reports the first null parameter by name as an ArgumentNullException before any
            // other check runs. They are enforced at run time only when the assembly is processed
            // by the contract rewriter.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // The null test guards the IsNull access, so that a null descriptor is reported by the
            // ArgumentNullException above and never turns into a NullReferenceException here. A
            // descriptor that exists but is a null descriptor fails with an ArgumentException
            // instead.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // TValue is passed for both type arguments, so the node's attribute type equals its
            // value type. The preconditions above already held, so the delegated call gets the
            // same non-null, non-null-descriptor arguments.
            return modelClient.GetAnalogItemNode<TValue, TValue>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets analog item node of specified name, with a custom Attribute type.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UAAnalogItemNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <typeparam name="TAttribute">The CLR type of the specific node attributes that are accessible using this object.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static UAAnalogItemNode<TValue, TAttribute> GetAnalogItemNode<TValue, TAttribute>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Same preconditions as the single-type overload, kept here because callers can reach
            // this overload directly with their own attribute type.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // Evaluating the left operand first keeps IsNull from being read on a null reference,
            // leaving the null case to the ArgumentNullException on the previous line.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // The closed generic type passed to GetNode fixes the node class that is requested,
            // with the value and attribute types taken from the caller's type arguments.
            return modelClient.GetNode<UAAnalogItemNode<TValue, TAttribute>>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets data item node of specified name.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UADataItemNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static UADataItemNode<TValue, TValue> GetDataItemNode<TValue>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Preconditions for the data item variant match the analog ones, so every getter in
            // this class rejects the same inputs the same way.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // Short-circuit order matters: a null reference must fail the previous check rather
            // than throw while reading IsNull.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // The value type is used as the attribute type too, giving a node whose two type
            // arguments are equal.
            return modelClient.GetDataItemNode<TValue, TValue>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets data item node of specified name, with a custom Attribute type.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UADataItemNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <typeparam name="TAttribute">The CLR type of the specific node attributes that are accessible using this object.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static UADataItemNode<TValue, TAttribute> GetDataItemNode<TValue, TAttribute>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Checked here as well as in the single-type overload, because this method is public
            // and can be called on its own.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // A descriptor object that exists but is marked as a null descriptor is rejected with
            // an ArgumentException, not an ArgumentNullException.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // The requested node class is the data item node closed over the caller's value and
            // attribute types.
            return modelClient.GetNode<UADataItemNode<TValue, TAttribute>>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets discrete item node of specified name.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UADiscreteItemNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UADiscreteItemNode<TValue, TValue> GetDiscreteItemNode<TValue>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Discrete item preconditions follow the same order as the other getters: client,
            // endpoint, node, then the node descriptor's own null state.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // The null test on the left keeps this check from dereferencing a null descriptor, so
            // only the dedicated null check reports that case.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // Both type arguments are set to TValue, so the returned node's attribute type equals
            // its value type.
            return modelClient.GetDiscreteItemNode<TValue, TValue>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets discrete item node of specified name, with a custom Attribute type.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UADiscreteItemNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <typeparam name="TAttribute">The CLR type of the specific node attributes that are accessible using this object.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UADiscreteItemNode<TValue, TAttribute> GetDiscreteItemNode<TValue, TAttribute>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // The same four preconditions apply when a custom attribute type is supplied.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // An existing descriptor whose IsNull is true fails here with the given message.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // GetNode receives the discrete item node type closed over the caller's value and
            // attribute types.
            return modelClient.GetNode<UADiscreteItemNode<TValue, TAttribute>>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets multi-state discrete node of specified name.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UAMultiStateDiscreteNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiState")]
        public static UAMultiStateDiscreteNode<TValue, TValue> GetMultiStateDiscreteNode<TValue>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Multi-state discrete preconditions match every other getter in this class, so
            // swapping one node kind for another does not change which inputs are refused.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // The left operand makes a null descriptor pass this particular check, so it is
            // reported once, by the ArgumentNullException above.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // TValue fills both type arguments of the two-type call, giving equal value and
            // attribute types.
            return modelClient.GetMultiStateDiscreteNode<TValue, TValue>(endpointDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Gets multi-state discrete node of specified name, with a custom Attribute type.
        /// </summary>
        /// <typeparam name="TValue">The CLR type of the <see cref="UAMultiStateDiscreteNode{TValue,TAttribute}.Value">Value</see> property
        /// which this method returns. Specifying it allows you to avoid a cast afterwards. The type specified must be marshallable to that
        /// required by the object model, such as <see cref="int"/>, <see cref="double"/>, <see cref="String"/>, <see cref="Array"/>, etc.
        /// </typeparam>
        /// <typeparam name="TAttribute">The CLR type of the specific node attributes that are accessible using this object.
        /// </typeparam>
        /// <param name="modelClient"> <see cref="UAModelClient"/> object on which the method is called. </param>
        /// <param name="endpointDescriptor"> On input, specifies the endpoint of the OPC-UA server, using an
        /// <see cref="UAEndpointDescriptor"/> object.
        /// </param>
        /// <param name="nodeDescriptor">
        /// On input, specifies the path of the node to the node using a
        /// <see cref="UANodeDescriptor"/>. </param>
        /// <returns>
        /// The node object.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that in case of a static function the class is not fixed. In this case, the actual information model node object class
        /// will reflect the TypeDefinition information from the node being resolved.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiState")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        public static UAMultiStateDiscreteNode<TValue, TAttribute> GetMultiStateDiscreteNode<TValue, TAttribute>(
            [NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Contract
            // Kept in this public overload as well, because callers may supply their own attribute
            // type and reach it without the single-type wrapper.
            Contract.Requires<ArgumentNullException>(modelClient != null, "modelClient");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // Only a non-null descriptor is tested for IsNull. A null one has already failed the
            // previous precondition.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            #endregion // Contract

            // The node class requested from GetNode is the multi-state discrete node closed over
            // the caller's value and attribute types.
            return modelClient.GetNode<UAMultiStateDiscreteNode<TValue, TAttribute>>(endpointDescriptor, nodeDescriptor);
        }
    }
}
