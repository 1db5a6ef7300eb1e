/*
 * Declares the selectable hash algorithms and a callback type that receives integer progress
 * values.
 */
namespace IPviaEmail {
    public enum HashAlgorithmEnum {
        MD5,
        SHA1,
        SHA256,
        SHA384,
        SHA512,
        BLAKE256,
        BLAKE512
    }

    public delegate void setProgress(int value);
}
