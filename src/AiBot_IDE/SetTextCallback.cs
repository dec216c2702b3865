/*
 * Declares a delegate type that takes one string and returns nothing.
 */
namespace AiBot_IDE
{
	internal delegate void SetTextCallback(string text);
}
