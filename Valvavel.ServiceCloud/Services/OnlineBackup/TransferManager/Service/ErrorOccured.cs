/*
 * Declares an internal callback type whose only parameter is the sender object.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Service
{
    internal delegate void ErrorOccured(object sender);
}
