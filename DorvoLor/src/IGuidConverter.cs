/*
 * Contract for formatting a Guid to text and parsing it back.
 */
using System;

internal interface IGuidConverter
{
    string FormatGuid(Guid guid);

    Guid ParseGuid(string text);
}
