using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// An OPC UA client over a fixed, simulated address space, used where no server is to be contacted (browse
    /// controls in design or simulation mode). Every endpoint shows the same address space.
    /// </summary>
    public class SimulatedEasyUAClient : IEasyUAClient
    {
        private const string NamespaceUriString = "urn:BriviNex:SimulatedEasyUAClient:Sample";

        [NotNull]
        private readonly Dictionary<UANodeId, SimulatedNode> _nodeDictionary = new Dictionary<UANodeId, SimulatedNode>();

        [NotNull]
        private readonly Random _random = new Random();

        /// <summary>
        /// Creates a client over the sample address space.
        /// </summary>
        public SimulatedEasyUAClient()
        {
            SimulatedNode objects = AddNode(null, UAObjectIds.ObjectsFolder, "Objects", UANodeClass.Object, UAObjectTypeIds.FolderType, UAReferenceTypeIds.Organizes);

            SimulatedNode demo = AddNode(objects, "Demo", UANodeClass.Object, UAObjectTypeIds.FolderType, UAReferenceTypeIds.Organizes);
            AddNode(demo, "Demo.Ramp", UANodeClass.Variable, UAVariableTypeIds.BaseDataVariableType, UAReferenceTypeIds.Organizes).ValueFunction =
                () => (DateTime.UtcNow.TimeOfDay.TotalSeconds % 60.0) / 60.0;
            AddNode(demo, "Demo.Random", UANodeClass.Variable, UAVariableTypeIds.BaseDataVariableType, UAReferenceTypeIds.Organizes).ValueFunction =
                () => _random.Next();
            AddNode(demo, "Demo.Text", UANodeClass.Variable, UAVariableTypeIds.BaseDataVariableType, UAReferenceTypeIds.Organizes).Value = "Sample text";
            AddNode(demo, "Demo.Flag", UANodeClass.Variable, UAVariableTypeIds.BaseDataVariableType, UAReferenceTypeIds.Organizes).Value = false;
            AddNode(demo, "Demo.Reset", UANodeClass.Method, UANodeId.Null, UAReferenceTypeIds.HasComponent);

            SimulatedNode boiler = AddNode(objects, "Boiler", UANodeClass.Object, UAObjectTypeIds.BaseObjectType, UAReferenceTypeIds.Organizes);
            AddNode(boiler, "Boiler.SerialNumber", UANodeClass.Variable, UAVariableTypeIds.PropertyType, UAReferenceTypeIds.HasProperty).Value = "B-0001";
            SimulatedNode temperature = AddNode(boiler, "Boiler.Temperature", UANodeClass.Variable, UAVariableTypeIds.BaseDataVariableType, UAReferenceTypeIds.HasComponent);
            temperature.ValueFunction = () => 80.0 + (5.0 * _random.NextDouble());
            AddNode(temperature, "Boiler.Temperature.EngineeringUnits", UANodeClass.Variable, UAVariableTypeIds.PropertyType, UAReferenceTypeIds.HasProperty).Value = "°C";
            AddNode(boiler, "Boiler.Pressure", UANodeClass.Variable, UAVariableTypeIds.BaseDataVariableType, UAReferenceTypeIds.HasComponent).ValueFunction =
                () => 1.5 + (0.1 * _random.NextDouble());
        }

        /// <summary>
        /// A new client over the sample address space.
        /// </summary>
        [NotNull]
        public static SimulatedEasyUAClient Sample
        {
            get { return new SimulatedEasyUAClient(); }
        }

        /// <summary>
        /// Never occurs: nothing can be subscribed in the simulation.
        /// </summary>
        public event EasyUAMonitoredItemChangedEventHandler MonitoredItemChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Browses the simulated nodes under the given node whose node class the browse parameters ask for.
        /// </summary>
        /// <exception cref="UAException">The node is not in the simulated address space.</exception>
        public UANodeElementCollection BrowseNodes(UAEndpointDescriptor endpointDescriptor,
            UANodeDescriptor parentNodeDescriptor, UABrowseParameters browseParameters)
        {
            Contract.Requires<ArgumentNullException>(parentNodeDescriptor != null, "parentNodeDescriptor");
            Contract.Requires<ArgumentNullException>(browseParameters != null, "browseParameters");

            SimulatedNode parent = FindNode(parentNodeDescriptor);
            if (parent == null)
                throw UnknownNodeException(parentNodeDescriptor);
            return new UANodeElementCollection(parent.Children
                .Where(child => (child.Element.NodeClass & browseParameters.NodeClasses) != 0)
                .Select(child => child.Element)
                .ToList());
        }

        /// <summary>
        /// Reads simulated attribute data: the value of a variable, the node class, names and node id of any node.
        /// </summary>
        public UAAttributeDataResult[] ReadMultiple(UAReadArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return argumentsArray.Select(arguments =>
            {
                SimulatedNode node = FindNode(arguments.NodeDescriptor);
                if (node == null)
                {
                    UAException exception = UnknownNodeException(arguments.NodeDescriptor);
                    return new UAAttributeDataResult(arguments.State, exception, exception.ErrorCode);
                }
                object value;
                switch (arguments.AttributeId)
                {
                    case UAAttributeId.NodeId: value = node.Element.NodeId; break;
                    case UAAttributeId.NodeClass: value = (int)node.Element.NodeClass; break;
                    case UAAttributeId.BrowseName: value = node.Element.BrowseName; break;
                    case UAAttributeId.DisplayName: value = node.Element.DisplayName; break;
                    default:
                        if ((arguments.AttributeId != UAAttributeId.Value) || (node.Element.NodeClass != UANodeClass.Variable))
                        {
                            var exception = new UAException(string.Format(CultureInfo.CurrentCulture,
                                "The simulated node \"{0}\" has no attribute {1}.", node.Element.DisplayName, arguments.AttributeId));
                            return new UAAttributeDataResult(arguments.State, exception, exception.ErrorCode);
                        }
                        value = node.GetValue();
                        break;
                }
                DateTime now = DateTime.UtcNow;
                return new UAAttributeDataResult(arguments.State, new UAAttributeData(value, new UAStatusCode(), now, now));
            }).ToArray();
        }

        /// <summary>
        /// Reads simulated values.
        /// </summary>
        public ValueResult[] ReadMultipleValues(UAReadArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return ReadMultiple(argumentsArray).Select(result => (result.Exception == null)
                ? new ValueResult(result.State, result.AttributeData.Value)
                : new ValueResult(result.State, result.Exception, result.ErrorCode)).ToArray();
        }

        /// <summary>
        /// Writes the values of the attribute data into simulated variables.
        /// </summary>
        public UAWriteResult[] WriteMultiple(UAWriteArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return argumentsArray.Select(arguments => WriteValue(arguments, arguments.AttributeData.Value)).ToArray();
        }

        /// <summary>
        /// Writes values into simulated variables.
        /// </summary>
        public UAWriteResult[] WriteMultipleValues(UAWriteValueArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return argumentsArray.Select(arguments => WriteValue(arguments, arguments.Value)).ToArray();
        }

        /// <summary>
        /// Gives one simulated server on any host.
        /// </summary>
        public UAApplicationElementCollection DiscoverServers(string discoveryHost)
        {
            Contract.Requires<ArgumentNullException>(discoveryHost != null, "discoveryHost");

            return new UAApplicationElementCollection
            {
                new UAApplicationElement
                {
                    ApplicationType = UAApplicationTypes.Server,
                    ApplicationName = "Simulated Sample Server",
                    ApplicationUriString = NamespaceUriString,
                    ProductUriString = NamespaceUriString,
                    DiscoveryUriString = string.Format(CultureInfo.InvariantCulture, "opc.tcp://{0}:4840", discoveryHost),
                }
            };
        }

        /// <summary>
        /// Refuses: nothing can be subscribed in the simulation.
        /// </summary>
        /// <exception cref="UAException">Always.</exception>
        public int[] SubscribeMultipleMonitoredItems(EasyUAMonitoredItemArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            throw new UAException("The simulated OPC-UA client does not subscribe monitored items.");
        }

        /// <summary>
        /// Does nothing: nothing is subscribed in the simulation.
        /// </summary>
        public void UnsubscribeMultipleMonitoredItems(IEnumerable<int> handles)
        {
            Contract.Requires<ArgumentNullException>(handles != null, "handles");
        }

        [NotNull]
        private SimulatedNode AddNode([CanBeNull] SimulatedNode parent, [NotNull] string identifier, UANodeClass nodeClass,
            [NotNull] UANodeId typeDefinition, [NotNull] UANodeId referenceTypeId)
        {
            string name = identifier.Split('.').Last();
            return AddNode(parent, new UANodeId(NamespaceUriString, identifier), name, nodeClass, typeDefinition, referenceTypeId);
        }

        [NotNull]
        private SimulatedNode AddNode([CanBeNull] SimulatedNode parent, [NotNull] UANodeId nodeId, [NotNull] string name,
            UANodeClass nodeClass, [NotNull] UANodeId typeDefinition, [NotNull] UANodeId referenceTypeId)
        {
            var node = new SimulatedNode(new UANodeElement
            {
                NodeId = nodeId,
                NodeClass = nodeClass,
                BrowseName = new UAQualifiedName(NamespaceUriString, name),
                DisplayName = name,
                TypeDefinition = typeDefinition,
                ReferenceTypeId = referenceTypeId,
                IsForward = true,
            });
            _nodeDictionary.Add(nodeId, node);
            if (parent != null)
                parent.Children.Add(node);
            return node;
        }

        [CanBeNull]
        private SimulatedNode FindNode([NotNull] UANodeDescriptor nodeDescriptor)
        {
            SimulatedNode node;
            return _nodeDictionary.TryGetValue(nodeDescriptor.NodeId, out node) ? node : null;
        }

        [NotNull]
        private static UAException UnknownNodeException([NotNull] UANodeDescriptor nodeDescriptor)
        {
            return new UAException(string.Format(CultureInfo.CurrentCulture,
                "The node \"{0}\" is not in the simulated address space.", nodeDescriptor));
        }

        [NotNull]
        private UAWriteResult WriteValue([NotNull] UAAttributeArguments arguments, [CanBeNull] object value)
        {
            SimulatedNode node = FindNode(arguments.NodeDescriptor);
            if ((node == null) || (node.Element.NodeClass != UANodeClass.Variable) || (arguments.AttributeId != UAAttributeId.Value))
            {
                UAException exception = (node == null) ? UnknownNodeException(arguments.NodeDescriptor)
                    : new UAException(string.Format(CultureInfo.CurrentCulture,
                        "The attribute {0} of the simulated node \"{1}\" cannot be written.", arguments.AttributeId, node.Element.DisplayName));
                return new UAWriteResult(arguments.State, exception, exception.ErrorCode);
            }
            // A written value replaces the simulated one from then on.
            node.ValueFunction = null;
            node.Value = value;
            return new UAWriteResult(arguments.State);
        }

        /// <summary>
        /// A node of the simulated address space.
        /// </summary>
        private sealed class SimulatedNode
        {
            public SimulatedNode([NotNull] UANodeElement element)
            {
                Element = element;
                Children = new List<SimulatedNode>();
            }

            [NotNull]
            public UANodeElement Element { get; private set; }

            [NotNull]
            public List<SimulatedNode> Children { get; private set; }

            [CanBeNull]
            public object Value { get; set; }

            [CanBeNull]
            public Func<object> ValueFunction { get; set; }

            [CanBeNull]
            public object GetValue()
            {
                return (ValueFunction == null) ? Value : ValueFunction();
            }
        } // SimulatedNode
    } // SimulatedEasyUAClient
}
