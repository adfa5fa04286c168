// Stand-in for the freely published BigInteger class (big-endian byte constructor, modPow, getBytes) that
// RSAUtils (009 PosWeb) calls; no registry serves it. It hands on to System.Numerics.BigInteger.
using System;

public class BigInteger
{
    private readonly System.Numerics.BigInteger value;

    private BigInteger(System.Numerics.BigInteger value) { this.value = value; }

    /// <summary>The bytes are the number, most significant first, without sign.</summary>
    public BigInteger(byte[] inData)
    {
        byte[] little = new byte[inData.Length + 1];
        for (int i = 0; i < inData.Length; i++) little[i] = inData[inData.Length - 1 - i];
        value = new System.Numerics.BigInteger(little);
    }

    public BigInteger modPow(BigInteger exp, BigInteger n)
    {
        return new BigInteger(System.Numerics.BigInteger.ModPow(value, exp.value, n.value));
    }

    /// <summary>The number's bytes, most significant first, without leading zeros.</summary>
    public byte[] getBytes()
    {
        byte[] little = value.ToByteArray();
        int length = little.Length;
        while (length > 1 && little[length - 1] == 0) length--;
        byte[] big = new byte[length];
        for (int i = 0; i < length; i++) big[i] = little[length - 1 - i];
        return big;
    }
}
