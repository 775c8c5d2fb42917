/*
 * Silences console output: Install swaps Console.Out for a writer that drops every character while
 * reporting the previous writer's encoding.
 */
using System;
using System.Text;
using System.IO;
public class ConsoleNull : TextWriter
{
    private TextWriter mOutput;
    static ConsoleNull mInstance = null;

    private ConsoleNull(TextWriter output)
    {
        mOutput = output;
    }

    public static void Install()
    {
        // Repeat calls return here, so only the first Install captures Console.Out.
        if(mInstance != null)
        {
            return;
        }

        mInstance = new ConsoleNull(Console.Out);
        Console.SetOut(mInstance);
    }

    public override System.Text.Encoding Encoding
    {
        get { return mOutput.Encoding;}
    }

    public override void Write(char value)
    {
    }
}
