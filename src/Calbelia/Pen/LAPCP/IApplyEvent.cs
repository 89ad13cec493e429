/*
 * Declares the parameterless callback type used to register apply handlers.
 */
namespace Calbelia.Pen.LAPCP
{
	public delegate void ApplyEventHandler();
}
