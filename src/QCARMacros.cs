// QCAR macros:
internal struct QCARMacros
{
  /// <summary>
  /// Name of the native library that holds the QCAR wrapper. It is a const, so it is compiled into
  /// every place that uses it.
  /// </summary>
  public const string PLATFORM_DLL = "QCARWrapper";
}
