internal static class ErrorMessages
{
    internal static string GetAlreadyAttached()
        => "This instance is already attached to another object.";

    // {0} the attached class's name, {1} the object's type name, {2} the owner type's name.
    internal static string GetTypeConstraintViolated()
        => "{0} cannot be attached to an object of type {1}: it attaches only to {2}.";
}
