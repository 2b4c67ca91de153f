/*
 * Delegate signatures for LitJson's exporters, importers and wrapper factories. The generic public
 * forms sit next to internal forms that take object.
 */
namespace LitJson
{
	internal delegate void ExporterFunc (object obj, JsonWriter writer);

	public delegate void ExporterFunc<T> (T obj, JsonWriter writer);

	internal delegate object ImporterFunc (object input);

	public delegate TValue ImporterFunc<TJson, TValue> (TJson input);

	public delegate IJsonWrapper WrapperFactory ();
}
