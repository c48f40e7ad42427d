/*
 * Defines the gRPC contract for the remote service "Ertls.ErtlsRequestService", with a server-side
 * base class and a client. Each message type gets a marshaller that turns a Protobuf message into
 * bytes and parses it back. Each pair of marshallers is combined with the service name and a call
 * name into a method descriptor. Servers subclass the base, override the calls they support and
 * register through BindService. Clients turn headers, deadline and cancellation into CallOptions
 * and pass the same descriptor to their CallInvoker, so both ends stay in step only while names
 * and message types match.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ertls {

  /// <summary>The base service definition.</summary>
  public static partial class ErtlsRequestService
  {
    /// <summary>
    /// Joined with each call name into the wire path, for example
    /// "/Ertls.ErtlsRequestService/Connect"; renaming it breaks calls between any client and server
    /// that do not change together.
    /// </summary>
    static readonly string __ServiceName = "Ertls.ErtlsRequestService";

    /// <summary>
    /// Serializes with ToByteArray and deserializes with the type's static Parser, so bytes sent by
    /// one side are read back as the same message type on the other.
    /// </summary>
    static readonly grpc::Marshaller<global::JalnotorAuthentication.JalnotorAuthenticationRequest> __Marshaller_JalnotorAuthentication_JalnotorAuthenticationRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::JalnotorAuthentication.JalnotorAuthenticationRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::JalnotorAuthentication.JalnotorAuthenticationResponse> __Marshaller_JalnotorAuthentication_JalnotorAuthenticationResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::JalnotorAuthentication.JalnotorAuthenticationResponse.Parser.ParseFrom);
    /// <summary>
    /// Shared as the request marshaller of both Disconnect and StopResults, so changing this
    /// request type affects both calls.
    /// </summary>
    static readonly grpc::Marshaller<global::JalnotorCommon.JalnotorInputBaseRequest> __Marshaller_JalnotorCommon_JalnotorInputBaseRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::JalnotorCommon.JalnotorInputBaseRequest.Parser.ParseFrom);
    /// <summary>
    /// Response marshaller for Disconnect, StopResults and UpdateConfigs, which all answer with the
    /// same error message type.
    /// </summary>
    static readonly grpc::Marshaller<global::JalnotorCommon.JalnotorError> __Marshaller_JalnotorCommon_JalnotorError = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::JalnotorCommon.JalnotorError.Parser.ParseFrom);
    /// <summary>
    /// Request marshaller shared by GetResults and UpdateConfigs, so both calls take the same
    /// request shape.
    /// </summary>
    static readonly grpc::Marshaller<global::Ertls.ErtlsRequest> __Marshaller_Ertls_ErtlsRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Ertls.ErtlsRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Ertls.ErtlsDataPacket> __Marshaller_Ertls_ErtlsDataPacket = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Ertls.ErtlsDataPacket.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Ertls.ErtlsStatusRequest> __Marshaller_Ertls_ErtlsStatusRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Ertls.ErtlsStatusRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::Ertls.ErtlsStatus> __Marshaller_Ertls_ErtlsStatus = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::Ertls.ErtlsStatus.Parser.ParseFrom);

    /// <summary>
    /// Unary: exactly one request and one response; this descriptor is the single object that both
    /// the client's CallInvoker and the server binding use for Connect.
    /// </summary>
    static readonly grpc::Method<global::JalnotorAuthentication.JalnotorAuthenticationRequest, global::JalnotorAuthentication.JalnotorAuthenticationResponse> __Method_Connect = new grpc::Method<global::JalnotorAuthentication.JalnotorAuthenticationRequest, global::JalnotorAuthentication.JalnotorAuthenticationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Connect",
        __Marshaller_JalnotorAuthentication_JalnotorAuthenticationRequest,
        __Marshaller_JalnotorAuthentication_JalnotorAuthenticationResponse);

    /// <summary>
    /// Has the same request and response types as StopResults; only the name "Disconnect" tells the
    /// two calls apart on the wire.
    /// </summary>
    static readonly grpc::Method<global::JalnotorCommon.JalnotorInputBaseRequest, global::JalnotorCommon.JalnotorError> __Method_Disconnect = new grpc::Method<global::JalnotorCommon.JalnotorInputBaseRequest, global::JalnotorCommon.JalnotorError>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Disconnect",
        __Marshaller_JalnotorCommon_JalnotorInputBaseRequest,
        __Marshaller_JalnotorCommon_JalnotorError);

    /// <summary>
    /// ServerStreaming: the client sends one ErtlsRequest and then reads any number of
    /// ErtlsDataPacket messages until the server ends the call; it is the only streaming call in
    /// this service.
    /// </summary>
    static readonly grpc::Method<global::Ertls.ErtlsRequest, global::Ertls.ErtlsDataPacket> __Method_GetResults = new grpc::Method<global::Ertls.ErtlsRequest, global::Ertls.ErtlsDataPacket>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetResults",
        __Marshaller_Ertls_ErtlsRequest,
        __Marshaller_Ertls_ErtlsDataPacket);

    /// <summary>
    /// Unary call whose request and response types match Disconnect; the server tells them apart
    /// only by the name "StopResults".
    /// </summary>
    static readonly grpc::Method<global::JalnotorCommon.JalnotorInputBaseRequest, global::JalnotorCommon.JalnotorError> __Method_StopResults = new grpc::Method<global::JalnotorCommon.JalnotorInputBaseRequest, global::JalnotorCommon.JalnotorError>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopResults",
        __Marshaller_JalnotorCommon_JalnotorInputBaseRequest,
        __Marshaller_JalnotorCommon_JalnotorError);

    /// <summary>
    /// Takes the same ErtlsRequest as GetResults but answers once with an error message instead of
    /// a stream.
    /// </summary>
    static readonly grpc::Method<global::Ertls.ErtlsRequest, global::JalnotorCommon.JalnotorError> __Method_UpdateConfigs = new grpc::Method<global::Ertls.ErtlsRequest, global::JalnotorCommon.JalnotorError>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateConfigs",
        __Marshaller_Ertls_ErtlsRequest,
        __Marshaller_JalnotorCommon_JalnotorError);

    /// <summary>
    /// The only call that uses the status request and status response types.
    /// </summary>
    static readonly grpc::Method<global::Ertls.ErtlsStatusRequest, global::Ertls.ErtlsStatus> __Method_GetStatus = new grpc::Method<global::Ertls.ErtlsStatusRequest, global::Ertls.ErtlsStatus>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetStatus",
        __Marshaller_Ertls_ErtlsStatusRequest,
        __Marshaller_Ertls_ErtlsStatus);

    /// <summary>Service descriptor</summary>
    public static pbr::ServiceDescriptor Descriptor
    {
      // Picks the service by position, so it depends on this service being the first one declared
      // in the descriptor exposed by ErtlsCommonReflection.
      get { return global::Ertls.ErtlsCommonReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ErtlsRequestService</summary>
    [grpc::BindServiceMethod(typeof(ErtlsRequestService), "BindService")]
    public abstract partial class ErtlsRequestServiceBase
    {
      /// <summary>
      /// Every call's default throws RpcException with StatusCode.Unimplemented and an empty
      /// detail, so a subclass that does not override a call still has it bound, and clients
      /// calling it get an Unimplemented status.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::JalnotorAuthentication.JalnotorAuthenticationResponse> Connect(global::JalnotorAuthentication.JalnotorAuthenticationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::JalnotorCommon.JalnotorError> Disconnect(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Returns a plain Task; an override writes packets to responseStream, and the stream ends
      /// for the client when this task completes or throws.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetResults(global::Ertls.ErtlsRequest request, grpc::IServerStreamWriter<global::Ertls.ErtlsDataPacket> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::JalnotorCommon.JalnotorError> StopResults(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::JalnotorCommon.JalnotorError> UpdateConfigs(global::Ertls.ErtlsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Ertls.ErtlsStatus> GetStatus(global::Ertls.ErtlsStatusRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for ErtlsRequestService</summary>
    public partial class ErtlsRequestServiceClient : grpc::ClientBase<ErtlsRequestServiceClient>
    {
      /// <summary>Creates a new client for ErtlsRequestService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public ErtlsRequestServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ErtlsRequestService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public ErtlsRequestServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected ErtlsRequestServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected ErtlsRequestServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Packs headers, deadline and cancellation into CallOptions and hands off to the CallOptions
      /// overload, so overriding that overload changes both entry points.
      /// </summary>
      public virtual global::JalnotorAuthentication.JalnotorAuthenticationResponse Connect(global::JalnotorAuthentication.JalnotorAuthenticationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Connect(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::JalnotorAuthentication.JalnotorAuthenticationResponse Connect(global::JalnotorAuthentication.JalnotorAuthenticationRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response arrives or the call fails; the null
        // argument is the host, left unset so the channel's own target is used.
        return CallInvoker.BlockingUnaryCall(__Method_Connect, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorAuthentication.JalnotorAuthenticationResponse> ConnectAsync(global::JalnotorAuthentication.JalnotorAuthenticationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ConnectAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorAuthentication.JalnotorAuthenticationResponse> ConnectAsync(global::JalnotorAuthentication.JalnotorAuthenticationRequest request, grpc::CallOptions options)
      {
        // Returns at once; the caller awaits ResponseAsync for the message or ResponseHeadersAsync
        // for headers, and disposing the call cancels it if it is still running.
        return CallInvoker.AsyncUnaryCall(__Method_Connect, null, options, request);
      }
      /// <summary>
      /// Same CallOptions packing as Connect, applied to the Disconnect descriptor.
      /// </summary>
      public virtual global::JalnotorCommon.JalnotorError Disconnect(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Disconnect(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::JalnotorCommon.JalnotorError Disconnect(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Disconnect, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorCommon.JalnotorError> DisconnectAsync(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DisconnectAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorCommon.JalnotorError> DisconnectAsync(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Disconnect, null, options, request);
      }
      /// <summary>
      /// Has no blocking form, since results arrive over time; the same packing of headers,
      /// deadline and cancellation into CallOptions applies here.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Ertls.ErtlsDataPacket> GetResults(global::Ertls.ErtlsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetResults(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Ertls.ErtlsDataPacket> GetResults(global::Ertls.ErtlsRequest request, grpc::CallOptions options)
      {
        // The returned call exposes ResponseStream, which the caller reads with MoveNext and
        // Current until it returns false; disposing the call before the end cancels the stream.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetResults, null, options, request);
      }
      /// <summary>
      /// Same CallOptions packing as the other unary calls, sent to the StopResults descriptor.
      /// </summary>
      public virtual global::JalnotorCommon.JalnotorError StopResults(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopResults(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::JalnotorCommon.JalnotorError StopResults(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::CallOptions options)
      {
        // Blocks until the server replies; the reply type is the same as Disconnect's.
        return CallInvoker.BlockingUnaryCall(__Method_StopResults, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorCommon.JalnotorError> StopResultsAsync(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopResultsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorCommon.JalnotorError> StopResultsAsync(global::JalnotorCommon.JalnotorInputBaseRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StopResults, null, options, request);
      }
      /// <summary>
      /// Sends an ErtlsRequest, the same message type that GetResults takes, and waits for one
      /// error message in reply.
      /// </summary>
      public virtual global::JalnotorCommon.JalnotorError UpdateConfigs(global::Ertls.ErtlsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateConfigs(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::JalnotorCommon.JalnotorError UpdateConfigs(global::Ertls.ErtlsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateConfigs, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorCommon.JalnotorError> UpdateConfigsAsync(global::Ertls.ErtlsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateConfigsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::JalnotorCommon.JalnotorError> UpdateConfigsAsync(global::Ertls.ErtlsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateConfigs, null, options, request);
      }
      /// <summary>
      /// Same CallOptions packing, used with the status request type.
      /// </summary>
      public virtual global::Ertls.ErtlsStatus GetStatus(global::Ertls.ErtlsStatusRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Ertls.ErtlsStatus GetStatus(global::Ertls.ErtlsStatusRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetStatus, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Ertls.ErtlsStatus> GetStatusAsync(global::Ertls.ErtlsStatusRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetStatusAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Ertls.ErtlsStatus> GetStatusAsync(global::Ertls.ErtlsStatusRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetStatus, null, options, request);
      }
      /// <summary>
      /// Called by ClientBase when the caller derives a client with changed settings, such as
      /// another host, so the new client keeps this type and its overrides.
      /// </summary>
      protected override ErtlsRequestServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ErtlsRequestServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(ErtlsRequestServiceBase serviceImpl)
    {
      // Pairs each descriptor with the matching handler method of serviceImpl; building the
      // delegates from a null serviceImpl fails, unlike the binder overload below, which accepts
      // null.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_Connect, serviceImpl.Connect)
          .AddMethod(__Method_Disconnect, serviceImpl.Disconnect)
          .AddMethod(__Method_GetResults, serviceImpl.GetResults)
          .AddMethod(__Method_StopResults, serviceImpl.StopResults)
          .AddMethod(__Method_UpdateConfigs, serviceImpl.UpdateConfigs)
          .AddMethod(__Method_GetStatus, serviceImpl.GetStatus).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ErtlsRequestServiceBase serviceImpl)
    {
      // When serviceImpl is null each descriptor is still registered with a null handler, which
      // lets a binder learn all six methods and their types without an implementation.
      serviceBinder.AddMethod(__Method_Connect, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::JalnotorAuthentication.JalnotorAuthenticationRequest, global::JalnotorAuthentication.JalnotorAuthenticationResponse>(serviceImpl.Connect));
      serviceBinder.AddMethod(__Method_Disconnect, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::JalnotorCommon.JalnotorInputBaseRequest, global::JalnotorCommon.JalnotorError>(serviceImpl.Disconnect));
      // Uses the server-streaming delegate type, because GetResults takes a response stream writer
      // in place of returning a message.
      serviceBinder.AddMethod(__Method_GetResults, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Ertls.ErtlsRequest, global::Ertls.ErtlsDataPacket>(serviceImpl.GetResults));
      serviceBinder.AddMethod(__Method_StopResults, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::JalnotorCommon.JalnotorInputBaseRequest, global::JalnotorCommon.JalnotorError>(serviceImpl.StopResults));
      serviceBinder.AddMethod(__Method_UpdateConfigs, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Ertls.ErtlsRequest, global::JalnotorCommon.JalnotorError>(serviceImpl.UpdateConfigs));
      // Registration order follows the descriptor fields above; each descriptor is bound once, and
      // it must keep the same name and types the client uses.
      serviceBinder.AddMethod(__Method_GetStatus, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Ertls.ErtlsStatusRequest, global::Ertls.ErtlsStatus>(serviceImpl.GetStatus));
    }

  }
}
#endregion
