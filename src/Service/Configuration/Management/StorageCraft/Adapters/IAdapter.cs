/*
 * One-method converter contract whose variance lets adapters accept subtypes and return base
 * types.
 */
namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
	interface IAdapter<in TIn, out TOut>
	{
		TOut Convert(TIn source);
	}
}
