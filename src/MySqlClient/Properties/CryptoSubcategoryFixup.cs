/*
 * Holds three values fixed at construction: a string that is never null or empty, and two uint
 * values.
 */
using System;

namespace MySql.Data.MySqlClient.Properties
{
    public class CryptoSubcategoryFixup
    {
        public readonly string Inactive;
        public readonly uint Dretry;

        public readonly uint Data;

        public CryptoSubcategoryFixup(string @base, uint value, uint url)
        {
            // A null or empty base throws ArgumentException, and the exception's message is that
            // same null or empty value.
            if (@base == null)
            {
                throw new ArgumentException(@base);
            }

            if (@base.Length == 0)
            {
                throw new ArgumentException(@base);
            }
            else
            {
                this.Inactive = @base;

                this.Dretry = value;
                this.Data = url;
            }
        }
    }
}
