/*
 * Determines and changes the current access level using four-byte password codes stored through an
 * IRuntimeApi, which must be assigned through API before any other call. Initial resets both
 * stored codes when the stored version differs, then picks the starting level by checking which
 * stored codes are all zero. Login shows frmLogin, hashes the entered text with
 * CaculatePasswordCode, and matches the result against the stored Admin code and then the
 * PowerUser code. Every outcome is written to the shared CurrentUser.User, and Logout returns it
 * to Operator.
 */
namespace UserLevel
{
    public class User
    {
        private RuntimeAPI.IRuntimeApi _runtimeApi;
        public RuntimeAPI.IRuntimeApi API
        {
            set { _runtimeApi = value; }
        }

        /// <summary>
        /// Four zero bytes; a stored code equal to this makes Initial start at that level.
        /// </summary>
        byte[] _codeNull = new byte[4];
        byte[] _codePowerUser = new byte[4];
        byte[] _codeAdmin = new byte[4];

       
        public User()
        {

        }

        public void Initial()
        {
            // A stored version other than 100 triggers a reset: both codes become the all-zero
            // result of "\0", and recording the version makes later starts skip this step.
            if (_runtimeApi.ReadVersion() != 100)
            {
                WritePasswordCode(RuntimeAPI.Level.Admin, "\0");
                WritePasswordCode(RuntimeAPI.Level.PowerUser, "\0");
                _runtimeApi.SetVersion(100);
            }
         
            _codePowerUser = ReadPasswordCode(RuntimeAPI.Level.PowerUser);
            _codeAdmin = ReadPasswordCode(RuntimeAPI.Level.Admin);

            // Start as Operator; Admin is tested last, so it overrides PowerUser when both codes
            // are zero.
            CurrentUser.User = RuntimeAPI.Level.Operator;

            if (CompareByteArrays(_codePowerUser, _codeNull) == true)
            {
                CurrentUser.User = RuntimeAPI.Level.PowerUser;
            }
            if (CompareByteArrays(_codeAdmin, _codeNull) == true)
            {
                CurrentUser.User = RuntimeAPI.Level.Admin;
            }
        }

        static bool CompareByteArrays(byte[] array1, byte[] array2)
        {
            // Arrays of different length never match; arrays of equal length are compared byte by
            // byte.
            if (array1.Length != array2.Length)
                return false;

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                    return false;

            }
            return true;
        }


        public void Login()
        {
            frmLogin frmLogin = new frmLogin();

            if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string tempPwd = frmLogin.Password;
                // Cancel or an empty password leaves the current level unchanged, while a wrong
                // password drops it to Operator.
                if (tempPwd != "")
                {
                    CurrentUser.User = GetUserLevel(tempPwd);
                }
            }
            frmLogin.Dispose();

        }

        public byte[] ReadPasswordCode(RuntimeAPI.Level userLevel)
        {
            return _runtimeApi.ReadPasswordCode(userLevel);
        }
        public void WritePasswordCode(RuntimeAPI.Level userLevel, byte[] code)
        {
            _runtimeApi.WritePasswordCode(userLevel, code);
        }
        public void WritePasswordCode(RuntimeAPI.Level userLevel, string passWord)
        {
            byte[] code = CaculatePasswordCode(passWord);
            WritePasswordCode(userLevel, code);
        }

        /// <summary>
        /// Sums per-character terms into four ints and keeps each sum modulo 256; empty input or a
        /// leading NUL yields four zero bytes. For "A" (65) the result is 66, 129, 196, and (1*1)-1
        /// = 0.
        /// </summary>
        public byte[] CaculatePasswordCode(string password)
        {
            byte[] passwordCode;
            int[] tempPasswordCode;

            char[] tempPwd;
            int i, n;

            passwordCode = new byte[4];

            tempPasswordCode = new int[4];

            tempPwd = password.ToCharArray();
            if (tempPwd.Length > 0 && tempPwd[0] != 0)
            {
                for (n = 0; n < tempPwd.Length; n++)
                {
                    tempPasswordCode[0] = tempPasswordCode[0] + tempPwd[n] + 1;
                    tempPasswordCode[1] = tempPasswordCode[1] + (2 * tempPwd[n]) - 1;
                    tempPasswordCode[2] = tempPasswordCode[2] + (3 * tempPwd[n]) + 1;
                    tempPasswordCode[3] = tempPasswordCode[3] + ((tempPwd[n] % 4) * (tempPwd[n] % 4)) - 1;

                }
                for (i = 0; i < 4; i++)
                {
                    passwordCode[i] = (byte)(tempPasswordCode[i] % 256);

                }



            }
            return passwordCode;



        }
        //*输入密码获得密码等级
        private RuntimeAPI.Level GetUserLevel(string passWord)
        {
            byte[] passwordCode;
            bool isMatch = false;

            passwordCode = CaculatePasswordCode(passWord);

            isMatch = true;
            // Admin is checked first, so a password matching both codes yields Admin; each stored
            // code must have at least four bytes.
            byte[] adminPwdCode = ReadPasswordCode(RuntimeAPI.Level.Admin);
            for (int i = 0; i < 4; i++)
            {
                if (passwordCode[i] != adminPwdCode[i])
                {
                    isMatch = false;
                }


            }
            if (isMatch == true)
            {
                return RuntimeAPI.Level.Admin;

            }
            else
            {
                isMatch = true;
                byte[] powerUserPwdCode = ReadPasswordCode(RuntimeAPI.Level.PowerUser);
                for (int i = 0; i < 4; i++)
                {
                    if (passwordCode[i] != powerUserPwdCode[i])
                    {
                        isMatch = false;
                    }


                }

                if (isMatch == true)
                {
                    return RuntimeAPI.Level.PowerUser;
                }

                return RuntimeAPI.Level.Operator;
            }



        }

        //用户等级重置为0
        public void Logout()
        {
            CurrentUser.User = RuntimeAPI.Level.Operator;

        }

    }
}
