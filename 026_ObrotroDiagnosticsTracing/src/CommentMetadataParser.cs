using System;
using System.Collections.Generic;
using Inline = System.Runtime.CompilerServices.MethodImplAttribute;
using Options = System.Runtime.CompilerServices.MethodImplOptions;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// A parser for trace record comment metadata.
    /// </summary>
    [CLSCompliant(false)]
    public unsafe struct CommentMetadataParser
    {
        /// <summary>
        /// Stores the character index pair location of a trace envelop key value pair.
        /// </summary>
        internal struct MetadataPairLoc
        {
            /// <summary>
            /// Stores the character index pair location of a trace envelop key value pair.
            /// </summary>
            /// <param name="begin">
            /// Trace envelop key value pair start index.
            /// </param>
            /// <param name="end">
            /// Trace envelop key value pair end index.
            /// </param>
            [Inline(Options.AggressiveInlining)]
            public MetadataPairLoc(int begin, int end) { Begin = begin; End = end; }

            /// <summary>
            /// Trace envelop key value pair start index.
            /// </summary>
            public int Begin;

            /// <summary>
            /// Trace envelop key value pair end index.
            /// </summary>
            public int End;
        }


        /// <summary>
        /// Char representation of a null terminator.
        /// </summary>
        private const char CharZero = '\0';


        /// <summary>
        /// Pointer to the character under current examination.
        /// </summary>
        private char* m_pCurrent;

        /// <summary>
        /// Pointer to the first character in the the current token.
        /// </summary>
        private char* m_pToken;

        /// <summary>
        /// The character substituted for escaped quotes in the current token.
        /// </summary>
        private char m_quoteChar;

        /// <summary>
        /// Flag indicating whether the current character ends the current key.
        /// </summary>
        private bool m_atEqual;

        /// <summary>
        /// Char literal of the current pair of quotes.
        /// </summary>
        private char m_inQuote;

        /// <summary>
        /// Indicates whether the next token requires quotes.
        /// </summary>
        private bool m_needsQuotes;

        /// <summary>
        /// Flag indicating whether the current key is followed by a comma instead of a value.
        /// </summary>
        private bool m_atEqualWithComma;

        
        /// <summary>
        /// The method signature that generated the current trace record.
        /// </summary>
        internal string m_method;

        /// <summary>
        /// The file path that generated the current trace record.
        /// </summary>
        internal string m_file;

        /// <summary>
        /// The file line number that generated the current trace record.
        /// </summary>
        internal string m_line;


        /// <summary>
        /// Contains a scalar value of information contained within in the trace.
        /// </summary>
        internal string m_comment;


        /// <summary>
        /// The method signature that generated the current trace record.
        /// </summary>
        public string Method { get => m_method; }


        /// <summary>
        /// The file path that generated the current trace record.
        /// </summary>
        public string File { get => m_file; }


        /// <summary>
        /// The file line number that generated the current trace record.
        /// </summary>
        public string Line { get => m_line; }


        /// <summary>
        /// Contains a scalar value of information contained within in the trace.
        /// </summary>
        public string Comment { get => m_comment; }


        /// <summary>
        /// Determines whether trace comment metadata contains a certain key.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        /// <param name="key">
        /// The key to search for.
        /// </param>
        internal bool ContainsKey(char* pMetadata, string key)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Parse until finished or the key is found
            while (NextToken())
            {
                // Compare keys
                fixed (char* pTemp = key)
                {
                    // m_pToken points to a token the tokenizer has already null-terminated in
                    // place, so the comparison stops at the end of the token.
                    char* pKey1 = m_pToken;
                    char* pKey2 = pTemp;

                    // A match is declared only when the token and key are the same length and
                    // equal.
                    while (*pKey1 != '\0' && *pKey1 == *pKey2)
                    {
                        pKey1++;
                        pKey2++;
                    }

                    if (*pKey1 == 0 && *pKey2 == 0)
                    {
                        return true;
                    }
                }

                // Get the next token if in key/value pair
                if (m_atEqual && !m_atEqualWithComma && !NextToken())
                {
                    // Reaching here means the key's value token is missing at the end of the
                    // input; it is skipped so it is never compared as a key.
                    break;
                }

                // The tokenizer sets this flag but never clears it, so every caller must reset it
                // after each pair.
                m_atEqualWithComma = false;
            }

            return false;
        }

        
        /// <summary>
        /// Attempts to get a value from trace comment metadata.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        /// <param name="key">
        /// The key to search for.
        /// </param>
        /// <param name="value">
        /// Returns the found value or null if the key is not found.
        /// </param>
        internal bool TryGetValue(char* pMetadata, string key, out string value)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Parse until finished or the key is found
            while (NextToken2(true))
            {
                // Compare keys
                fixed (char* pTemp = key)
                {
                    // The same rule as in ContainsKey applies: the token and key have to end
                    // together.
                    char* pKey1 = m_pToken;
                    char* pKey2 = pTemp;

                    // Compare keys
                    while (*pKey1 != '\0' && *pKey1 == *pKey2)
                    {
                        pKey1++;
                        pKey2++;
                    }

                    if (*pKey1 == 0 && *pKey2 == 0)
                    {
                        // Check for pair
                        if (m_atEqual)
                        {
                            // Set value to null if the value isn't present
                            if (m_atEqualWithComma)
                            {
                                value = null;
                            }
                            // Get the value in this token
                            else if (NextToken2(false))
                            {
                                // The value is copied from the in-place null-terminated buffer,
                                // with any escaped quotes already rewritten by NextToken2.
                                value = new string(m_pToken);
                            }
                            else
                            {
                                value = null;
                            }
                        }
                        else
                        {
                            value = null;
                        }

                        // True means the key was found, even when value is null. Callers must look
                        // at value to tell a present key with no value from a key with a value.
                        return true;
                    }

                    // Get the next token if in key/value pair
                    if (m_atEqual && !m_atEqualWithComma && !NextToken2(false))
                    {
                        break;
                    }
                }

                m_atEqualWithComma = false;
                // This resets the substitute used for backslash-escaped quotes; a key that begins
                // with '@' switches it to '"' in NextToken2.
                m_quoteChar = '′';
            }

            // Indicate that the key was not found in the trace comment
            value = null;
            return false;
        }

        
        /// <summary>
        /// Reads the first scalar value from trace comment metadata.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        [Inline(Options.AggressiveInlining)]
        internal string ReadValue(char* pMetadata)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Read the value ignoring key
            m_atEqual = true;

            // Parse until finding the value
            return NextToken2(false) ? new string(m_pToken) : null;
        }

        
        /// <summary>
        /// Skips the value portion of a key-value pair.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        [Inline(Options.AggressiveInlining)]
        internal int SkipValue(char* pMetadata)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Read the value ignoring key
            m_atEqual = true;
            
            // Skip the value portion of the key-value pair
            NextToken();

            // Return the skipped length
            return (int)(m_pCurrent - pMetadata);
        }

        /// <summary>
        /// This returns the character span from the key's start, widened back over its opening
        /// quote, to the point after the value. It returns (-1, -1) when the key is not found.
        /// </summary>
        internal MetadataPairLoc LocatePair(char* pMetadata, string key)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Parse until finished or the key is found
            while (NextToken())
            {
                // Compare keys
                fixed (char* pTemp = key)
                {
                    char* pKey1 = m_pToken;
                    char* pKey2 = pTemp;

                    // Compare keys
                    while (*pKey1 != '\0' && *pKey1 == *pKey2)
                    {
                        pKey1++;
                        pKey2++;
                    }

                    // Check for match
                    if (*pKey1 == 0 && *pKey2 == 0)
                    {
                        // Get the token end
                        char* pEnd = m_pToken - 1;
                        
                        // Both '″' and '"' quotes are a single character, so the start steps back
                        // one character over the opening quote.
                        if ('″' == *pEnd) { m_pToken--; }
                        else if ('"' == *pEnd) { m_pToken--; }

                        // Compute the token begin position
                        int index = (int)(m_pToken - pMetadata);

                        // Get the next token if in key/value pair
                        if (!(m_atEqualWithComma || NextToken()))
                        {
                            // This was the last key-value pair
                        }

                        // End is taken after the tokenizer has skipped the value and the
                        // separators that follow it, so the span also covers the trailing ", ".
                        return new MetadataPairLoc(index, (int)(m_pCurrent - pMetadata));
                    }

                    // Get the next token if in key/value pair
                    if (m_atEqual && !m_atEqualWithComma && !NextToken())
                    {
                        break;
                    }

                    m_atEqualWithComma = false;
                    m_quoteChar = '′';
                }
            }

            // The (-1, -1) pair is a not-found marker and must not be used as indexes.
            return new MetadataPairLoc(-1, -1);
        }


        /// <summary>
        /// For each found key value or just value, calls external action to collect or display the data.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        /// <param name="action">
        /// Trace comment metadata to be processed.
        /// </param>
        public void Parse(char* pMetadata, Action<string, string> action)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Parse until finished or the key is found
            while (NextToken2(true))
            {
                // Check for equal value
                if (m_atEqual)
                {
                    // The key string is copied before the value token is read, because reading the
                    // value moves m_pToken.
                    string key = new string(m_pToken);

                    // Check for comma
                    if (m_atEqualWithComma)
                    {
                        // Complete the pair
                        action.Invoke(key, null);
                    }
                    // Get the value in this token
                    else if (NextToken2(false))
                    {
                        // Complete the pair
                        action.Invoke(key, new string(m_pToken));
                    }
                    else
                    {
                        // The final key has a null value
                        action.Invoke(key, null);
                        // Input that ends right after "key=" reports the key with a null value and
                        // ends the parse.
                        break;
                    }
                }
                else
                {
                    // A bare token with no '=' is reported as a key with a null value.
                    action.Invoke(new string(m_pToken), null);
                }

                m_atEqualWithComma = false;
                // The quote substitute is reset after each pair, so '@' escaping applies only to
                // the pair whose key started with '@'.
                m_quoteChar = '′';
            }
        }
        
        
        /// <summary>
        /// Parses trace comment metadata adding key/value pairs to a list.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        /// <param name="list">
        /// List to add key/value pairs to or just a value if the key doesn't exist.
        /// </param>
        public void Parse(char* pMetadata, List<KeyValuePair<string, string>> list)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Parse until finished or the key is found
            while (NextToken2(true))
            {
                // Check for equal value
                if (m_atEqual)
                {
                    // The key is copied before reading the value, since the value read moves
                    // m_pToken.
                    string key = new string(m_pToken);

                    // Check for comma
                    if (m_atEqualWithComma)
                    {
                        // Complete the pair
                        list.Add(new KeyValuePair<string, string>(key, null));
                    }
                    // Get the value in this token
                    else if (NextToken2(false))
                    {
                        // Complete the pair
                        list.Add(new KeyValuePair<string, string>(key, new string(m_pToken)));
                    }
                    else
                    {
                        // The final key has a null value
                        list.Add(new KeyValuePair<string, string>(key, null));
                        // A trailing "key=" with no value is kept with a null value.
                        break;
                    }
                }
                else
                {
                    // A bare token becomes a key with a null value, and repeated tokens are all
                    // kept in the list.
                    list.Add(new KeyValuePair<string, string>(new string(m_pToken), null));
                }

                m_atEqualWithComma = false;
                // The escape substitute is reset per pair, as in the callback overload.
                m_quoteChar = '′';
            }
        }


        /// <summary>
        /// Parses trace comment metadata adding key/value pairs to a dictionary.
        /// </summary>
        /// <param name="pMetadata">
        /// Trace comment metadata from the CDF.
        /// </param>
        /// <param name="dictionary">
        /// Dictionary to add key/value pairs to or just a value if the key doesn't exist.
        /// </param>
        public void Parse(char* pMetadata, Dictionary<string, string> dictionary)
        {
            // Set the search position
            m_pCurrent = pMetadata;

            // Parse until finished or the key is found
            while (NextToken2(true))
            {
                // Check for equal value
                if (m_atEqual)
                {
                    // The key is copied before reading the value, since the value read moves
                    // m_pToken.
                    string key = new string(m_pToken);

                    // Check for comma
                    if (m_atEqualWithComma)
                    {
                        // Complete the pair
                        dictionary[key] = null;
                    }
                    // Get the value in this token
                    else if (NextToken2(false))
                    {
                        // Complete the pair
                        dictionary[key] = new string(m_pToken);
                    }
                    else
                    {
                        // The final key has a null value
                        dictionary[key] = null;
                        // A trailing "key=" with no value stores null.
                        break;
                    }
                }
                else
                {
                    // Bare tokens become keys with null values. Because of the indexer, a repeated
                    // key replaces the earlier entry and the last value wins; no exception is
                    // thrown.
                    dictionary[new string(m_pToken)] = null;
                }

                m_atEqualWithComma = false;
                // The escape substitute is reset for the next pair.
                m_quoteChar = '′';
            }
        }


        /// <summary>
        /// Parses out method, file and line metadata, and removes quotes and equal signs from all string values.
        /// </summary>
        /// <param name="pNullTerminatedMetadataString">
        /// Trace comment metadata written to a pre-allocated char array. The array is gauranteed by the call site to have [charLengthExcludingNullTerminator + 1] number of items, with the last item ('\0', CharZero) being the null terminator.
        /// </param>
        /// <param name="charLengthExcludingNullTerminator">
        /// Length of the char array, excluding the null terminator at the end.
        /// </param>
        public void Parse(char* pNullTerminatedMetadataString, int charLengthExcludingNullTerminator)
        { 
            // Nothing to parse
            if (charLengthExcludingNullTerminator < 1)
            {
                // Zero or negative lengths leave Method, File, Line and Comment unchanged.
                return;
            }

            // Always null terminate for good measure
            // Caller must allow for an extra character to fit
            pNullTerminatedMetadataString[charLengthExcludingNullTerminator] = CharZero;

            // Set the search position
            m_pCurrent = pNullTerminatedMetadataString;

            // Parse until finished
            if (!NextToken())
            {
                // When the input holds only separators, no comment is produced.
                return;
            }

            // Twice the input length plus 4 leaves room for added quotes and ", " separators. For
            // example, the token "a" takes 2 input characters (token plus separator) but can be
            // written as "″a″, " in 5.
            fixed (char* pTempBuffer = new char[charLengthExcludingNullTerminator * 2 + 4])
            {
                char* pWrite = pTempBuffer;

                // Whether the final ", " separator is to be removed
                bool trimSeparator = true;

                // Tokenizing writes null characters into the caller's buffer, so the input is
                // consumed in place and cannot be parsed a second time.
                do
                {
                    // Detect a key/value pair
                    if (m_atEqual)
                    {
                        // Detect an equals at the end of the key
                        if (m_atEqualWithComma)
                        {
                            // Just copy the key and the comma
                            if (10041 != *m_pToken)
                            {
                                // A "key=," pair is written back as "key=, ". The same handling,
                                // with the value part removed, applies to keys whose first
                                // character is the marker tested against 10041.
                                pWrite = CopyToken(pWrite);

                                *pWrite++ = '=';
                                *pWrite++ = ',';
                                *pWrite++ = ' ';
                            }
                        }
                        else // Look for known keys or an equal sign
                        {
                            // Not all tokens need quotes, but will be added here for consistency

                            // Check for method, file, and line
                            if (10041 == *m_pToken)
                            {
                                // Only the marker character followed by exactly "Method" is
                                // matched; the character after "Method" must be the token's null
                                // terminator.
                                if ('M' == m_pToken[1] && 'e' == m_pToken[2] && 't' == m_pToken[3] && 'h' == m_pToken[4] && 'o' == m_pToken[5] && 'd' == m_pToken[6] && 0 == m_pToken[7])
                                {
                                    // A marked key with no value ends the parse and leaves the
                                    // matching field unset.
                                    if (!NextToken())
                                    {
                                        break;
                                    }

                                    m_method = new string(m_pToken);
                                    m_atEqualWithComma = false;
                                    // Method, File and Line are pulled out into their own fields
                                    // and left out of the rebuilt comment.
                                    continue;
                                }
                                else if ('F' == m_pToken[1] && 'i' == m_pToken[2] && 'l' == m_pToken[3] && 'e' == m_pToken[4] && 0 == m_pToken[5])
                                {
                                    if (!NextToken())
                                    {
                                        break;
                                    }

                                    m_file = new string(m_pToken);
                                    m_atEqualWithComma = false;
                                    continue;
                                }
                                else if ('L' == m_pToken[1] && 'i' == m_pToken[2] && 'n' == m_pToken[3] && 'e' == m_pToken[4] && 0 == m_pToken[5])
                                {
                                    if (!NextToken())
                                    {
                                        break;
                                    }

                                    m_line = new string(m_pToken);
                                    m_atEqualWithComma = false;
                                    continue;
                                }
                            }

                            // Copy the key and the equals sign
                            pWrite = CopyToken(pWrite);
                            *pWrite++ = '=';


                            // Get the next token (value), and stop when there is none
                            if (!NextToken())
                            {
                                // Keep the trailing equals sign
                                trimSeparator = false;

                                // Input that ends with "key=" keeps the trailing "=" in the
                                // comment, so the final trim must not remove two characters here.
                                break;
                            }

                            pWrite = CopyToken(pWrite);

                            // Add a comma
                            *pWrite++ = ',';
                            *pWrite++ = ' ';
                        }
                    }
                    else // Copy the non-quoted token and a comma
                    {
                        // Bare tokens are re-emitted with quotes when the tokenizer flagged a
                        // separator or space near them.
                        pWrite = CopyToken(pWrite);

                        // Add a comma
                        *pWrite++ = ',';
                        *pWrite++ = ' ';
                    }

                    // The flag must be cleared before the next token, because NextToken only ever
                    // sets it.
                    m_atEqualWithComma = false;

                } while (NextToken());
                
                // Back up the two final cursor positions ", "
                if (trimSeparator && pWrite > pTempBuffer)
                {
                    // This drops the final ", ", because every copied item was followed by one.
                    pWrite -= 2;
                }

                // Create the comment string
                if (pWrite > pTempBuffer)
                {
                    // m_comment is set only when something was written. When every pair was
                    // Method, File or Line, the earlier comment is kept.
                    m_comment = new string(pTempBuffer, 0, (int)(pWrite - pTempBuffer));
                }
            }
        }


        // Parses the comment metadata char array for individual string tokens.
        private bool NextToken()
        {
            // Unlike NextToken2, this tokenizer sets m_needsQuotes and leaves backslash-escaped
            // quotes as they are.
            char current;

            // Current character is default ('\0') when there's no characters in the array
            if ((current = *m_pCurrent) == CharZero)
            {
                return false;
            }

            // A null token start means no content character has been seen yet; leading separators
            // are skipped.
            m_pToken = null;


            // Search the field for key and value strings. Add quotes around a string using '″' anywhere the string contains spaces, '="="', '="", ',', or '=='.
            do
            {
                // Look for quotes
                if ('″' == current)
                {
                    if (m_inQuote == current)
                    {
                        m_inQuote = CharZero;

                        if (null != m_pToken)
                        {
                            // A quote that closes an open token ends it here, and the quote
                            // character is overwritten with the null terminator.
                            goto parseToken;
                        }

                        // An empty quoted string "″″" yields an empty token that starts and ends
                        // at the closing quote.
                        m_pToken = m_pCurrent;
                        goto parseToken;
                    }
                    else if (m_inQuote == CharZero)
                    {
                        m_inQuote = current;

                        if (null != m_pToken)
                        {
                            goto parseToken;
                        }

                        m_pToken = m_pCurrent + 1;
                    }
                }
                else if ('"' == current)
                {
                    // This reads the character before the quote, so the buffer must not begin with
                    // a '"' character.
                    if ('\\' != *(m_pCurrent - 1)) // The following may skip over quote toggle ONLY when the previous character is also a backslash
                    {
                        if (m_inQuote == current)
                        {
                            m_inQuote = CharZero;
                            
                            if (null != m_pToken)
                            {
                                goto parseToken;
                            }

                            m_pToken = m_pCurrent;
                            goto parseToken;
                        }
                        else if (m_inQuote == CharZero)
                        {
                            m_inQuote = current;

                            if (null != m_pToken)
                            {
                                goto parseToken;
                            }

                            m_pToken = m_pCurrent + 1;
                        }
                    }
                }
                else if (' ' == current || ',' == current || '=' == current) // Look for whitespaces or separators in the middle of the array
                {
                    if (null != m_pToken && m_inQuote == CharZero)
                    {
                        goto parseToken;
                    }

                    // This is set for any space, comma or '=' that does not end a token, including
                    // leading separators and ones inside quotes. It is cleared only by CopyToken.
                    m_needsQuotes = true;
                }
                else if (null == m_pToken) // Found the beginning of the value
                {
                    m_pToken = m_pCurrent;
                }

                m_pCurrent++;
                current = *m_pCurrent;

            } while (CharZero != current); // Stop at the null terminator

            // Reaching the terminator ends the last token without writing to the buffer. m_atEqual
            // keeps its value from the previous token.
            return null != m_pToken;


            // The separator that ended the token is overwritten with a null character, so the
            // token can be read as a C string in place.
            parseToken:
            
                    *m_pCurrent = CharZero;
            
            // Detect an equal sign ending the token
            m_atEqual = '=' == current;

            // Skip the separators following this token
            while ((current = *++m_pCurrent) != CharZero)
            {
                // Look for a continued equal sign following this token
                if ('=' == current)
                {
                    // "key = value" and "key==value" both mark the token as a key.
                    m_atEqual = true;
                }
                // Look for a comma with an empty value
                else if (',' == current)
                {
                    // Any comma in the run of separators sets this flag, whether or not an '=' was
                    // seen.
                    m_atEqualWithComma = true;
                }
                // Stop at anything but spaces
                else if (' ' != current)
                {
                    // m_pCurrent stops at the first character of the next token, ready for the
                    // next call.
                    break;
                }
            }

            return null != m_pToken;
        }

        
        // Inserts the contents of m_pToken to the pTarget pointer and advances the pointer using step of 1. Places quotes around string if needed.
        private char* CopyToken(char* pTarget)
        {
            // Token text is copied without change; embedded quote characters are not escaped.
            if (m_needsQuotes)
            {
                // Place open quotes
                *pTarget++ = '″';

                // Copy the token to the target pointer
                for (char* pSource = m_pToken; *pSource != CharZero; pSource++)
                {
                    *pTarget++ = *pSource;
                }

                // Place close quotes
                *pTarget++ = '″';

                // Reset for the next token
                m_needsQuotes = false;
            }
            else
            {
                // Copy the token to the target pointer
                for (char* pSource = m_pToken; *pSource != CharZero; pSource++)
                {
                    *pTarget++ = *pSource;
                }
            }

            // Return the advanced pointer
            return pTarget;
        }
        
        
        // A token parser for situations where metadata comes from a raw comment char array, rather than just a raw comment string.
        private bool NextToken2(bool isKey)
        {
            // This tokenizer rewrites backslash-escaped quotes in place after the token is found.
            char current;

            // Current character is default ('\0') when there's no characters in the array
            if ((current = *m_pCurrent) == CharZero)
            {
                return false;
            }

            m_pToken = null;


            // This records the first backslash that comes before a quote, which is where the
            // in-place rewrite starts.
            char* backSlashAt = null;


            // Search the field for key and value strings. Add quotes around a string using '″' anywhere the string contains spaces, '="="', '="", ',', or '=='.
            do
            {
                // Look for quotes
                if ('″' == current)
                {
                    if (m_inQuote == CharZero)
                    {
                        m_inQuote = current;

                        if (null != m_pToken)
                        {
                            goto parseToken;
                        }

                        m_pToken = m_pCurrent + 1;

                        // Escape 3
                        if (isKey && '@' == *m_pToken)
                        {
                            // A key token that begins with '@' switches the substitute for escaped
                            // quotes to '"'. The callers reset it after each pair.
                            m_quoteChar = '"';
                        }
                    }
                    else if (m_inQuote == current)
                    {
                        m_inQuote = CharZero;

                        if (null != m_pToken)
                        {
                            goto parseToken;
                        }

                        m_pToken = m_pCurrent;
                        goto parseToken;
                    }
                }
                else if ('"' == current)
                {
                    // The character before the quote is read, so the buffer must not begin with
                    // '"'.
                    if ('\\' == *(m_pCurrent - 1)) // Found a slash preceding a quote
                    {
                        if (null == backSlashAt)
                        {                        
                            backSlashAt = m_pCurrent - 1;
                        }
                    }
                    else if (m_inQuote == CharZero)
                    {
                        m_inQuote = current;
                            
                        if (null != m_pToken)
                        {
                            goto parseToken;
                        }

                        m_pToken = m_pCurrent + 1;

                        // Escape 3
                        if (isKey && '@' == *m_pToken)
                        {
                            m_quoteChar = '"';
                        }
                    }
                    else if (m_inQuote == current)
                    {
                        m_inQuote = CharZero;
                            
                        if (null != m_pToken)
                        {
                            goto parseToken;
                        }

                        m_pToken = m_pCurrent;
                        goto parseToken;
                    }
                }
                else if (' ' == current || ',' == current || '=' == current) // Look for whitespaces or separators in the middle of the array
                {
                    if (null != m_pToken && m_inQuote == CharZero)
                    {
                        goto parseToken;
                    }
                }
                else if (null == m_pToken) // Found the beginning of the value
                {
                    m_pToken = m_pCurrent;


                    // Escape 3
                    if (isKey && '@' == *m_pToken)
                    {
                        m_quoteChar = '"';
                    }
                }

                m_pCurrent++;
                current = *m_pCurrent;

            } while (CharZero != current); // Stop at the null terminator
            
            // The exit path jumps over separator skipping, so at the end of input m_atEqual keeps
            // its value from the previous token.
            goto exitParseToken;


            parseToken:

                *m_pCurrent = CharZero;

            // Detect an equal sign ending the token
            m_atEqual = '=' == current;

            // Skip the separators following this token
            while ((current = *++m_pCurrent) != CharZero)
            {
                // Look for a continued equal sign following this token
                if ('=' == current)
                {
                    m_atEqual = true;
                }
                // Look for a comma with an empty value
                else if (',' == current)
                {
                    m_atEqualWithComma = true;
                }
                // Stop at anything but spaces
                else if (' ' != current)
                {
                    break;
                }
            }


            exitParseToken:

            if (null != backSlashAt)
            {
                // The rewrite compacts the text from the first escape onward: each backslash-quote
                // pair becomes one m_quoteChar, and the rest shifts left. For example, a\"b
                // becomes a + m_quoteChar + b.
                char* read = backSlashAt;
                char* write = backSlashAt + 0;

                if (CharZero != *read)
                {
                    do
                    {
                        ++write;

                        if (*write == CharZero)
                        {
                            break;
                        }

                        if (*read == '\\' && *write == '"')
                        {
                            *backSlashAt++ = m_quoteChar;

                            read += 2;
                            write++;

                            if (*write == CharZero)
                            {
                                break;
                            }
                        }
                        else
                        {
                            *backSlashAt++ = *read++;
                        }
                    } while (true);

                    *backSlashAt++ = *read;
                    *backSlashAt = CharZero;
                }
            }


            // The result is true when a token start was found, even if the token is empty.
            return null != m_pToken;
        }
    }
}
