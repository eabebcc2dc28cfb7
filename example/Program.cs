// The host's part: creates the procedure named by the first argument, calls execute with the others
// (dates as yyyy-MM-dd, an empty argument for an empty date) and prints the chart JSON.
using System;
using System.Globalization;
using GeneXus.Programs;

// Empty text maps to DateTime.MinValue. Anything else must match yyyy-MM-dd exactly under the
// invariant culture, so a single-digit month or day throws FormatException and stops the program.
static DateTime Date( string text ) => text == "" ? DateTime.MinValue : DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);

string json;
// With no arguments the name is "", which falls to the usage text. Each case also checks the exact
// argument count, so a known name with too few or too many arguments prints usage as well.
switch ( args.Length > 0 ? args[0] : "" )
{
	case "prc_graf_05_01" when args.Length == 3:
		new prc_graf_05_01().execute(Date(args[1]), Date(args[2]), out json);
		break;
	case "prc_graf_05_02" when args.Length == 3:
		new prc_graf_05_02().execute(Date(args[1]), Date(args[2]), out json);
		break;
	case "prc_graf_05_03c" when args.Length == 5:
		// short.Parse throws on text that is not a number or is outside -32768..32767. That
		// exception is not caught, so the process fails instead of returning 2.
		new prc_graf_05_03c().execute(short.Parse(args[1]), short.Parse(args[2]), Date(args[3]), Date(args[4]), out json);
		break;
	case "prc_graf_05_04" when args.Length == 3:
		new prc_graf_05_04().execute(Date(args[1]), Date(args[2]), out json);
		break;
	case "prc_graf_05_05" when args.Length == 5:
		new prc_graf_05_05().execute(short.Parse(args[1]), short.Parse(args[2]), Date(args[3]), Date(args[4]), out json);
		break;
	case "prc_graf_05_06" when args.Length == 6:
		// The argument after the name goes through unparsed, as a string.
		new prc_graf_05_06().execute(args[1], short.Parse(args[2]), short.Parse(args[3]), Date(args[4]), Date(args[5]), out json);
		break;
	default:
		Console.Error.WriteLine("usage: prc_graf_05_01|prc_graf_05_02|prc_graf_05_04 FechaInicio FechaFin");
		Console.Error.WriteLine("       prc_graf_05_03c|prc_graf_05_05 CodigoKPI CodigoGrafico FechaInicio FechaFin");
		Console.Error.WriteLine("       prc_graf_05_06 ProyTipoAreaGraf CodigoKPI CodigoGrafico FechaInicio FechaFin");
		// Every case that does not match returns here, so json is always assigned when the output
		// line is reached.
		return 2;
}
Console.WriteLine(json);
return 0;
