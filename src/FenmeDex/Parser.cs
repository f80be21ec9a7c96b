/*
 * Splits one line of input into a command and its arguments. Characters collect into a token until
 * an unquoted space ends it, and double quotes switch a quoted state on and off without being
 * kept. After the scan the first token is taken out as the command. For example, copy "my file" b
 * gives the command copy and the arguments my file and b.
 */
using System;
using System.Collections.Generic;

namespace FenmeDex
{
    public class Parser
    {
        private string cmd;
        private List<string> args = new List<string>();

        private string argBuffer = string.Empty;
        private bool isBetweenQuotes = false;
        private int index = 0;

        public List<string> getArgs()
        {
            return args;
        }
        public string getCmd()
        {
            return cmd;
        }
        public void Parse(string input)
        {
            reset();
            foreach (char Char in input)
            {
                // A space inside quotes stays in the token. Outside quotes it ends the token even
                // when the buffer is empty, so two spaces in a row give an empty token.
                if (Char.ToString() != " ")
                {
                    addToArgBuffer(Char);
                }
                else
                {
                    if (isBetweenQuotes)
                    {
                        addToArgBuffer(Char);
                    }
                    else
                    {
                        clearArgBuffer();
                    }
                }
            }
            // Flushes the last token, which no space followed.
            if(argBuffer != string.Empty)
            {
                clearArgBuffer();
            }
            // With no token, such as input made only of quotes, cmd stays empty.
            if (args.Count > 0)
            {
                cmd = args[0];
                args.RemoveAt(0);
            }
        }
        private void addToArgBuffer(Char Char)
        {
            if(Char.ToString() == "\"")
            {
                // The quote itself is dropped, so a quote in the middle of a word only toggles the
                // state.
                isBetweenQuotes = !isBetweenQuotes;
            }
            else
            {
                argBuffer += Char.ToString();
            }
        }
        private void reset()
        {
            cmd = string.Empty;
            args = new List<string>();
            index = 0;
            isBetweenQuotes = false;
        }
        private void clearArgBuffer()
        {
            // index counts the tokens added since reset, so it always equals args.Count and this
            // insert appends.
            args.Insert(index, argBuffer);
            argBuffer = string.Empty;
            index ++;
        }
    }
}
