internal enum ErrorCode
{
    Unexpected,
    InvalidArgument,
    NotFound,
    NoPermission,
    NotAuthenticated,
}
