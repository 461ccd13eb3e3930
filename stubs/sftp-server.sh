#!/usr/bin/env bash
# Sets up and starts the update server: Debian's OpenSSH serving SFTP on this machine,
# with the account that softupdate's settings name (updater/updater) and its folder
# /home/updater/ftp for the .gz update files. Needs root; safe to run again.
set -e
id updater >/dev/null 2>&1 || useradd -m -s /bin/bash updater
echo 'updater:updater' | chpasswd
mkdir -p /home/updater/ftp
chown updater:updater /home/updater/ftp
mkdir -p /run/sshd
ssh-keygen -A >/dev/null
pgrep -x sshd >/dev/null || /usr/sbin/sshd
