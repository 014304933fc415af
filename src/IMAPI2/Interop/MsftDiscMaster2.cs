// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  #endregion

  #region Interfaces

  #endregion

  #region Coclasses
  #endregion
}
