/*
 * Internal LitJson states for positions in an array, an object, a property or a value.
 */
namespace LitJson
{
	enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
