using System.Linq;

namespace OblaVo.Nets.Grpc
{
    /// <summary>
    /// Values are the standard gRPC status codes and must stay as numbered to match the wire.
    /// </summary>
    public enum gRpcStatusCodes : int
    {
        /// <summary>
        /// Not an error; returned on success.
        /// </summary>
        OK = 0,
        /// <summary>
        /// The operation was cancelled (typically by the caller).
        /// </summary>
        CANCELLED = 1,
        /// <summary>
        /// Unknown error.
        /// An example of where this error may be returned is
        /// if a Status value received from another address space belongs to
        /// an error-space that is not known to this address space. Also
        /// errors raised by APIs that do not return enough error information
        /// may be converted to this error.
        /// </summary>
        UNKNOWN = 2,
        /// <summary>
        /// Client specified an invalid argument.
        /// Note that this differs from FAILED_PRECONDITION.
        /// INVALID_ARGUMENT indicates arguments that are problematic
        /// regardless of the state of the system (e.g., a malformed file name).
        /// </summary>
        INVALID_ARGUMENT = 3,
        /// <summary>
        /// Deadline expired before operation could complete.
        /// For operations that change the state of the system, this error may be
        /// returned even if the operation has completed successfully. For
        /// example, a successful response from a server could have been delayed
        /// long enough for the deadline to expire.
        /// </summary>
        DEADLINE_EXCEEDED = 4,
        /// <summary>
        /// Some requested entity (e.g., file or directory) was not found.
        /// </summary>
        NOT_FOUND = 5,
        /// <summary>
        /// Some entity that we attempted to create 
        /// already exists.
        /// </summary>
        ALREADY_EXISTS = 6,
        /// <summary>
        /// The caller does not have permission to execute the specified
        /// operation. PERMISSION_DENIED must not be used for rejections
        /// caused by exhausting some resource (use RESOURCE_EXHAUSTED
        /// instead for those errors). PERMISSION_DENIED must not be
        /// used if the caller can not be identified (use UNAUTHENTICATED
        /// instead for those errors).
        /// </summary>
        PERMISSION_DENIED = 7,
        /// <summary>
        /// Some resource has been exhausted, perhaps 
        /// a per-user quota, or perhaps the entire file system is out of space.
        /// </summary>
        RESOURCE_EXHAUSTED = 8,
        /// <summary>
        /// Operation was rejected because the system is not in a state
        /// required for the operation's execution.  
        /// </summary>
        FAILED_PRECONDITION = 9,
        /// <summary>
        /// The operation was aborted, typically due to a concurrency
        /// issue like sequencer check failures, transaction aborts, etc.
        /// </summary>
        ABORTED = 10,

        /// <summary>
        /// Operation was attempted past the valid range.  
        /// E.g., seeking or reading past end of file.
        /// </summary>
        OUT_OF_RANGE = 11,
        /// <summary>
        /// Operation is not implemented or not
        /// supported/enabled in this service.
        /// </summary>
        UNIMPLEMENTED = 12,
        /// <summary>
        /// Internal errors.  Means some invariants expected by the underlying
        /// system have been broken.  If you see one of these errors,
        /// something is very broken.
        /// </summary>
        INTERNAL = 13,
        /// <summary>
        /// The service is currently unavailable.  This is a most likely a transient
        /// condition and may be corrected by retrying with a back-off.
        /// </summary>
        UNAVAILABLE = 14,
        /// <summary>
        /// Unrecoverable data loss or corruption.
        /// </summary>
        DATA_LOSS = 15,

        /// <summary>
        /// Use this when the caller could not be identified.
        /// </summary>
        UNAUTHENTICATED = 16
    }


}
