using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;

namespace Global.WcfHelpers
{
    /// <summary>
    /// Клиенты SOAP-сервисов, описанные конечной точкой в конфигурации программы (system.serviceModel/client).
    /// </summary>
    public class WcfSoapHelper
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public static WcfSoapHelper Instance { get; } = new WcfSoapHelper();

        /// <summary>
        /// Строит фабрикой клиента на конечной точке контракта client из конфигурации, по адресу client; client прерывается.
        /// </summary>
        public object GetSoapClient<T>(ClientBase<T> client, Func<string, EndpointAddress, ClientBase<T>> factory) where T : class
        {
            var result = factory("*", client.Endpoint.Address);
            client.Abort();
            if (IsMono)
                PairTaskOperations(result.Endpoint.Contract);
            return result;
        }

        /// <summary>
        /// Заменяет клиента, в том числе после ошибки канала, новым на той же конечной точке.
        /// </summary>
        public object RenewSoapClient<T>(ClientBase<T> client, Func<string, EndpointAddress, ClientBase<T>> factory) where T : class
        {
            return GetSoapClient(client, factory);
        }

        /// <summary>
        /// Mono описывает метод XAsync, возвращающий Task, как отдельную операцию XAsync в формате по умолчанию,
        /// а сервис знает только X: такой операции даются сообщения и формат операции X, а ответ отдаётся задачей.
        /// </summary>
        private static void PairTaskOperations(ContractDescription contract)
        {
            foreach (var operation in contract.Operations)
            {
                var name = operation.Name;
                var twin = name.EndsWith("Async") && typeof(Task).IsAssignableFrom(operation.SyncMethod?.ReturnType) ? contract.Operations.Find(name.Substring(0, name.Length - 5)) : null;
                if (twin == null)
                    continue;
                operation.Messages.Clear();
                foreach (var message in twin.Messages)
                    operation.Messages.Add(message);
                var format = twin.Behaviors.Find<XmlSerializerOperationBehavior>();
                if (format != null)
                    operation.Behaviors.Add(new XmlSerializerOperationBehavior(operation, format.XmlSerializerFormatAttribute));
                operation.Behaviors.Add(new TaskReplyFormatter(operation.SyncMethod.ReturnType));
            }
        }

        private class TaskReplyFormatter : IOperationBehavior, IClientMessageFormatter
        {
            private readonly Type _taskType;
            private IClientMessageFormatter _formatter;

            public TaskReplyFormatter(Type taskType)
            {
                _taskType = taskType;
            }

            public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
            {
                _formatter = clientOperation.Formatter;
                clientOperation.Formatter = this;
            }

            public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
            {
                return _formatter.SerializeRequest(messageVersion, parameters);
            }

            public object DeserializeReply(Message message, object[] parameters)
            {
                var result = _formatter.DeserializeReply(message, parameters);
                if (!_taskType.IsGenericType)
                    return Task.FromResult(result);
                return typeof(Task).GetMethod("FromResult").MakeGenericMethod(_taskType.GetGenericArguments()).Invoke(null, new[] { result });
            }

            public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
            {
            }

            public void Validate(OperationDescription operationDescription)
            {
            }
        }
    }
}
