/// <summary>
/// Exposes one readable and writable validation code string to implementers' callers.
/// </summary>
internal interface IValidationCodeProvider
{
    string ValidationCode { get; set; }
}
