/*
 * Wraps a COM ActiveX control so it can sit on a Windows Forms surface and be called through
 * ordinary .NET methods. AxZALLAVIA is an AxHost keyed by a class id. Once AxHost has created the
 * control, AttachInterfaces casts it to OblaNex._DKTSOF and stores it in ocx. Every public SOF_
 * method and AboutBox checks that field, throws InvalidActiveXStateException while it is null, and
 * otherwise forwards its arguments and returns the control's result unchanged. CreateSink connects
 * an AxZALLAVIAEventMulticaster to the control's _DKTSOFEvents connection point, and DetachSink
 * drops that connection through the stored cookie; CreateSink reads ocx, so it relies on
 * AttachInterfaces having run first.
 */
namespace AxOblaNex {


    /// <summary>
    /// AxHost uses this class id to find the COM class. It must name the same GUID as the string
    /// passed to base in the constructor, which differs only in lacking braces. DesignTimeVisible
    /// lets the designer list the control.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{093ea822-9c5d-4d46-883e-3421a93dccf8}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxZALLAVIA : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed view of the hosted control. It is null until AttachInterfaces succeeds, and it
        /// stays null if the cast there throws. The null check at the top of every wrapper guards
        /// against exactly that.
        /// </summary>
        private OblaNex._DKTSOF ocx;
        
        /// <summary>
        /// Sink object created in CreateSink and handed to the connection point. It carries a back
        /// reference to this host.
        /// </summary>
        private AxZALLAVIAEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the event connection made in CreateSink, which DetachSink needs in order to
        /// disconnect. It is null if CreateSink never ran or threw before the assignment.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Only hands the class id to AxHost; the COM object is created later by AxHost, not here,
        /// so ocx is still null when this constructor returns.
        /// </summary>
        public AxZALLAVIA() : 
                base("093ea822-9c5d-4d46-883e-3421a93dccf8") {
            // Registers AboutBox as the host's about-box delegate so an About command can be
            // offered. AboutBox still throws if it is invoked before the control exists.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// The wrappers keep no state of their own and take no lock, so the text returned here
        /// comes straight from the control on each call.
        /// </summary>
        public virtual string SOF_GetReturnString() {
            // Guard shared by all wrappers. The exception carries the member name and marks the
            // call as a method invocation, so a failure shows which forward reached an uncreated
            // control.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetReturnString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is returned as the control produced it; a null or empty string is passed
            // through without being checked.
            string retVal =  this.ocx.SOF_GetReturnString();
            return retVal;
        }
        
        /// <summary>
        /// Void pass-through, so a caller cannot learn from this wrapper whether the control
        /// accepted the value.
        /// </summary>
        public virtual void SOF_SetForceLogin(bool bForceLogin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SetForceLogin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SOF_SetForceLogin(bForceLogin);
        }
        
        /// <summary>
        /// inLen travels separately from inData and is not compared with inData.Length here. The
        /// caller must keep the two consistent, because whatever number is given reaches the
        /// control as is.
        /// </summary>
        public virtual string SOF_CipherDataByP7(string certID, string inData, int inLen, short cipherType, string recipCerts) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_CipherDataByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // cipherType is a short forwarded without range checks, so any value from -32768 to
            // 32767 reaches the control.
            string retVal =  this.ocx.SOF_CipherDataByP7(certID, inData, inLen, cipherType, recipCerts);
            return retVal;
        }
        
        /// <summary>
        /// outSignCert is passed by ref. Its value on entry goes to the control, and whatever the
        /// control writes back replaces the caller's variable after the call.
        /// </summary>
        public virtual string SOF_DecipherDataByP7(string certID, string inData, string chainsCerts, ref string outSignCert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_DecipherDataByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The ref argument is forwarded directly, so the caller's variable is updated by the
            // COM call itself and not copied afterwards.
            string retVal =  this.ocx.SOF_DecipherDataByP7(certID, inData, chainsCerts, ref outSignCert);
            return retVal;
        }
        
        /// <summary>
        /// The control's bool is returned unchanged. A false result does not raise an exception
        /// here, so callers must test the return value themselves.
        /// </summary>
        public virtual bool SOF_CipherFileByP7(string certID, string inFile, short cipherType, string recipCerts, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_CipherFileByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_CipherFileByP7(certID, inFile, cipherType, recipCerts, outFile);
            return retVal;
        }
        
        public virtual string SOF_PriKeyDecryptWithSignKey(string certID, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_PriKeyDecryptWithSignKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_PriKeyDecryptWithSignKey(certID, inData);
            return retVal;
        }
        
        /// <summary>
        /// rcptCerts comes last here, and all three parameters are strings. Swapping them by
        /// position still compiles, so argument order has to be checked by eye.
        /// </summary>
        public virtual string SOF_EnvelopeDataByP7(string certID, string inData, string rcptCerts) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_EnvelopeDataByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_EnvelopeDataByP7(certID, inData, rcptCerts);
            return retVal;
        }
        
        public virtual string SOF_UnenvelopeDataByP7(string certID, string p7Data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_UnenvelopeDataByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_UnenvelopeDataByP7(certID, p7Data);
            return retVal;
        }
        
        /// <summary>
        /// The int comes back unmapped. No enum or range is applied, so callers interpret the raw
        /// number.
        /// </summary>
        public virtual int SOF_GetCertTrustLevel(string cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetCertTrustLevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.SOF_GetCertTrustLevel(cert);
            return retVal;
        }
        
        /// <summary>
        /// Same parameter shape as SOF_SignDataByP7 further down. The two differ only in which
        /// control member is called, so picking the wrong one still compiles.
        /// </summary>
        public virtual string SOF_SignDataByP7_Detached(string certID, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SignDataByP7_Detached", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_SignDataByP7_Detached(certID, inData);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's bool. A false result and a thrown COM exception are separate
        /// outcomes, and callers may need to handle both.
        /// </summary>
        public virtual bool SOF_VerifySignedDataByP7_Detached(string inData, string p7Data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_VerifySignedDataByP7_Detached", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_VerifySignedDataByP7_Detached(inData, p7Data);
            return retVal;
        }
        
        public virtual string SOF_GetDevInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetDevInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetDevInfo();
            return retVal;
        }
        
        /// <summary>
        /// Both PIN strings are forwarded in this order, adminPin then userPin. Nothing here
        /// validates or clears them.
        /// </summary>
        public virtual bool SOF_UnlockUserPin(string adminPin, string userPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_UnlockUserPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_UnlockUserPin(adminPin, userPin);
            return retVal;
        }
        
        /// <summary>
        /// The setter takes an int while SOF_GetHashMethod returns a string. The two values are not
        /// interchangeable, and no conversion happens in this class.
        /// </summary>
        public virtual void SOF_SetHashMethod(int hashMethod) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SetHashMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SOF_SetHashMethod(hashMethod);
        }
        
        /// <summary>
        /// The string form returned here cannot be passed back to SOF_SetHashMethod without a
        /// conversion the caller must supply.
        /// </summary>
        public virtual string SOF_GetHashMethod() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetHashMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetHashMethod();
            return retVal;
        }
        
        /// <summary>
        /// Forwards inData as it is; no encoding or length check happens before the call.
        /// </summary>
        public virtual string SOF_HashData(string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_HashData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_HashData(inData);
            return retVal;
        }
        
        /// <summary>
        /// The path is handed to the control unresolved, so a relative path is read against
        /// whatever directory the control uses.
        /// </summary>
        public virtual string SOF_HashFile(string inFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_HashFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_HashFile(inFile);
            return retVal;
        }
        
        /// <summary>
        /// Argument order is bAttached, certID, inFile, outFile, which differs from the other file
        /// methods where certID comes first. The three strings share a type, so a positional slip
        /// still compiles.
        /// </summary>
        public virtual bool SOF_SignFileEx(bool bAttached, string certID, string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SignFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_SignFileEx(bAttached, certID, inFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// signedFile comes before originalFile; both are strings, so reversing them compiles and
        /// only the control's result reveals it.
        /// </summary>
        public virtual bool SOF_VerifySignedFileEx(string certID, string signedFile, string originalFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_VerifySignedFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_VerifySignedFileEx(certID, signedFile, originalFile);
            return retVal;
        }
        
        /// <summary>
        /// outFile precedes rcptCerts here, whereas SOF_CipherFileByP7 puts the output path last.
        /// That is an easy swap to miss, since all are strings.
        /// </summary>
        public virtual bool SOF_EnvelopeFileEx(string certID, string inFile, string outFile, string rcptCerts) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_EnvelopeFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_EnvelopeFileEx(certID, inFile, outFile, rcptCerts);
            return retVal;
        }
        
        /// <summary>
        /// The boolean result is the only failure signal this wrapper gives; no exception is raised
        /// for false.
        /// </summary>
        public virtual bool SOF_UnenvelopeFileEx(string certID, string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_UnenvelopeFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_UnenvelopeFileEx(certID, inFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// Reached directly or through the delegate registered in the constructor. Either way it
        /// throws while ocx is null.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// The version number is returned raw; nothing here decodes it into parts.
        /// </summary>
        public virtual int SOF_GetVersion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.SOF_GetVersion();
            return retVal;
        }
        
        /// <summary>
        /// The int in, string out asymmetry matches the hash-method pair above: SOF_GetSignMethod
        /// does not return the value passed here in the same form.
        /// </summary>
        public virtual void SOF_SetSignMethod(int signMethod) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SetSignMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SOF_SetSignMethod(signMethod);
        }
        
        public virtual string SOF_GetSignMethod() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetSignMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetSignMethod();
            return retVal;
        }
        
        /// <summary>
        /// Same pattern again: an int setter paired with the string getter that follows. The
        /// conversion between the two is up to the caller.
        /// </summary>
        public virtual void SOF_SetEncryptMethod(int encryptMethod) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SetEncryptMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SOF_SetEncryptMethod(encryptMethod);
        }
        
        public virtual string SOF_GetEncryptMethod() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetEncryptMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetEncryptMethod();
            return retVal;
        }
        
        /// <summary>
        /// The list comes back as a single string; any splitting into entries is left to the
        /// caller.
        /// </summary>
        public virtual string SOF_GetUserList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetUserList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetUserList();
            return retVal;
        }
        
        public virtual string SOF_ExportUserCert(string certID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_ExportUserCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_ExportUserCert(certID);
            return retVal;
        }
        
        /// <summary>
        /// Returns int rather than bool, unlike SOF_ChangePassWd and SOF_UnlockUserPin. The number
        /// is forwarded unchanged, and its meaning is defined by the control.
        /// </summary>
        public virtual int SOF_Login(string certID, string passWd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_Login", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.SOF_Login(certID, passWd);
            return retVal;
        }
        
        /// <summary>
        /// Old and new passwords are both strings in adjacent positions, so reversing them compiles
        /// without warning.
        /// </summary>
        public virtual bool SOF_ChangePassWd(string certID, string oldPassWd, string newPassWd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_ChangePassWd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_ChangePassWd(certID, oldPassWd, newPassWd);
            return retVal;
        }
        
        public virtual string SOF_ExportExChangeUserCert(string certID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_ExportExChangeUserCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_ExportExChangeUserCert(certID);
            return retVal;
        }
        
        /// <summary>
        /// type is a short forwarded without validation. Any value in the short range reaches the
        /// control, which decides what is returned.
        /// </summary>
        public virtual string SOF_GetCertInfo(string cert, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetCertInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetCertInfo(cert, type);
            return retVal;
        }
        
        /// <summary>
        /// The oid string is passed as given; no format check happens here.
        /// </summary>
        public virtual string SOF_GetCertInfoByOid(string cert, string oid) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetCertInfoByOid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetCertInfoByOid(cert, oid);
            return retVal;
        }
        
        /// <summary>
        /// Same short selector pattern as SOF_GetCertInfo, but keyed by certID instead of a
        /// certificate string.
        /// </summary>
        public virtual string SOF_GetUserInfo(string certID, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetUserInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetUserInfo(certID, type);
            return retVal;
        }
        
        public virtual bool SOF_ValidateCert(string cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_ValidateCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_ValidateCert(cert);
            return retVal;
        }
        
        /// <summary>
        /// Returns the signature string from the control. A matching check goes through
        /// SOF_VerifySignedData, which takes a cert rather than a certID.
        /// </summary>
        public virtual string SOF_SignData(string certID, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SignData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_SignData(certID, inData);
            return retVal;
        }
        
        /// <summary>
        /// Three string parameters in the order cert, inData, signValue. Order mistakes compile and
        /// show up only as a false result or a COM error.
        /// </summary>
        public virtual bool SOF_VerifySignedData(string cert, string inData, string signValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_VerifySignedData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_VerifySignedData(cert, inData, signValue);
            return retVal;
        }
        
        public virtual string SOF_SignFile(string certID, string inFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SignFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_SignFile(certID, inFile);
            return retVal;
        }
        
        public virtual bool SOF_VerifySignedFile(string cert, string inFile, string signValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_VerifySignedFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_VerifySignedFile(cert, inFile, signValue);
            return retVal;
        }
        
        /// <summary>
        /// symmKey comes before the data both here and in SOF_DecryptData. Since both are strings,
        /// swapping them is not caught by the compiler.
        /// </summary>
        public virtual string SOF_EncryptData(string symmKey, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_EncryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_EncryptData(symmKey, inData);
            return retVal;
        }
        
        public virtual string SOF_DecryptData(string symmKey, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_DecryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_DecryptData(symmKey, inData);
            return retVal;
        }
        
        /// <summary>
        /// The file variants return bool where the data variants return string, so failure is
        /// reported differently across the two families.
        /// </summary>
        public virtual bool SOF_EncryptFile(string symmKey, string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_EncryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_EncryptFile(symmKey, inFile, outFile);
            return retVal;
        }
        
        public virtual bool SOF_DecryptFile(string symmKey, string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_DecryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_DecryptFile(symmKey, inFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// Takes a certificate string, while SOF_PriKeyDecrypt takes a certID. The two are not
        /// interchangeable even though both are strings.
        /// </summary>
        public virtual string SOF_PubKeyEncrypt(string cert, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_PubKeyEncrypt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_PubKeyEncrypt(cert, inData);
            return retVal;
        }
        
        public virtual string SOF_PriKeyDecrypt(string certID, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_PriKeyDecrypt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_PriKeyDecrypt(certID, inData);
            return retVal;
        }
        
        /// <summary>
        /// Same signature as SOF_SignDataByP7_Detached; only the control member called differs.
        /// </summary>
        public virtual string SOF_SignDataByP7(string certID, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SignDataByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_SignDataByP7(certID, inData);
            return retVal;
        }
        
        /// <summary>
        /// Takes only the P7 data, unlike the detached verify above, which also needs the original
        /// inData.
        /// </summary>
        public virtual bool SOF_VerifySignedDataByP7(string p7Data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_VerifySignedDataByP7", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_VerifySignedDataByP7(p7Data);
            return retVal;
        }
        
        /// <summary>
        /// As with the other info getters, the short type selector is forwarded unchecked.
        /// </summary>
        public virtual string SOF_GetP7SignDataInfo(string p7Data, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetP7SignDataInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetP7SignDataInfo(p7Data, type);
            return retVal;
        }
        
        public virtual string SOF_SignDataXML(string certID, string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_SignDataXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_SignDataXML(certID, inData);
            return retVal;
        }
        
        /// <summary>
        /// A single string argument; the control's bool result is returned as is.
        /// </summary>
        public virtual bool SOF_VerifySignedDataXML(string inData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_VerifySignedDataXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.SOF_VerifySignedDataXML(inData);
            return retVal;
        }
        
        public virtual string SOF_GetXMLSignatureInfo(string xMLSignedData, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GetXMLSignatureInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GetXMLSignatureInfo(xMLSignedData, type);
            return retVal;
        }
        
        /// <summary>
        /// Returns a short, not a bool. Callers compare the raw number, since no mapping is applied
        /// here.
        /// </summary>
        public virtual short SOF_CheckSupport() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_CheckSupport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.SOF_CheckSupport();
            return retVal;
        }
        
        /// <summary>
        /// len is a short, so values from -32768 to 32767 compile. Negative or zero lengths are
        /// forwarded as given, with no check in this wrapper.
        /// </summary>
        public virtual string SOF_GenRandom(short len) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOF_GenRandom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.SOF_GenRandom(len);
            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. Any exception is caught and discarded, so a failed
        /// connection leaves no event flow and no error for the caller to see.
        /// </summary>
        protected override void CreateSink() {
            try {
                // A new multicaster is built on each call and overwrites the previous field value.
                this.eventMulticaster = new AxZALLAVIAEventMulticaster(this);
                // The cookie constructor looks up the _DKTSOFEvents connection point on ocx and
                // advises the sink. If ocx is null or the point is missing it throws, the catch
                // swallows it, and cookie keeps its earlier value.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(OblaNex._DKTSOFEvents));
            } catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Counterpart of CreateSink, called by AxHost when events are to be unhooked.
        /// </summary>
        protected override void DetachSink() {
            try {
                // If CreateSink never set cookie, this throws a NullReferenceException that the
                // catch absorbs. The field is not reset afterwards, so it still references the
                // disconnected cookie.
                this.cookie.Disconnect();
            } catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the underlying COM object exists. It is the only place in this
        /// class that assigns ocx.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // The cast throws InvalidCastException if the object lacks _DKTSOF. The catch
                // leaves ocx unchanged, so the wrappers then throw InvalidActiveXStateException
                // instead.
                this.ocx = ((OblaNex._DKTSOF)(this.GetOcx()));
            } catch (System.Exception) {
            }
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the object is
    /// exposed only through _DKTSOFEvents. That is the interface the connection point was asked
    /// for.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxZALLAVIAEventMulticaster : OblaNex._DKTSOFEvents {
        
        /// <summary>
        /// Back reference to the host that created this sink, set once in the constructor.
        /// </summary>
        private AxZALLAVIA parent;
        
        /// <summary>
        /// Stores the host reference without a null check. CreateSink always passes this, so it is
        /// non-null on that path.
        /// </summary>
        public AxZALLAVIAEventMulticaster(AxZALLAVIA parent) {
            this.parent = parent;
        }
    }
}
